// Stand-in for Mono.Android's Android.App: Application, Activity lifecycle (run by ActivityHost), Service/IntentService, dialogs, notifications, downloads, fragments, manifest attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public partial class Application : ContextWrapper
    {
        static Context s_context;

        public Application() { Register(this); }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Register(this); }

        // The app's own [Application] class replaces the plain one made before it.
        static void Register(Application app) { if (s_context == null || s_context.GetType() == typeof(Application)) s_context = app; }

        /// <summary>The application context: the [Application] instance once created, else a plain application.</summary>
        public static Context Context
        {
            get
            {
                // When no Application exists yet, a plain one is made on first read; on Android
                // the system creates the app's Application before any app code runs.
                if (s_context == null) s_context = new Application();
                return s_context;
            }
        }

        public override Context ApplicationContext => this;

        // The stand-in's settings of the app being run (what the manifest and the device would give); the host may set them.
        public static string PackageNameValue { get; set; } = "com.newsapp.standin";
        public static string LabelValue { get; set; } = "NewsApp";
        public static string VersionName { get; set; } = "1.0";
        public static int VersionCode { get; set; } = 1;

        static string s_dataRoot;
        /// <summary>The app's data folder (files, cache, shared_prefs): $ANDROID_DATA_DIR, else a folder under the temp folder.</summary>
        public static string DataRoot
        {
            get => s_dataRoot ?? System.Environment.GetEnvironmentVariable("ANDROID_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "android-standin", PackageNameValue);
            set => s_dataRoot = value;
        }

        /// <summary>The folder AssetManager opens files in: Assets beside the running app, unless set.</summary>
        public static string AssetsRoot { get; set; } = Path.Combine(AppContext.BaseDirectory, "Assets");

        readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnLowMemory() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Add(callback);
        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => _callbacks.Remove(callback);

        internal void Notify(Action<IActivityLifecycleCallbacks> call) { foreach (var c in _callbacks.ToArray()) call(c); }

        public partial interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public partial class Activity : ContextThemeWrapper
    {
        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; } = new Intent(Intent.ActionMain);
        public Application Application => Application.Context as Application;
        public override Context ApplicationContext => Application.Context;
        public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;
        public Window Window { get; } = new Window();
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public FragmentManager FragmentManager { get; } = new FragmentManager();
        public string Title { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        /// <summary>
        /// Focus is read from the lifecycle state and is true only while resumed, whereas Android
        /// reports actual window focus, which a resumed activity can lose, for example to a dialog.
        /// </summary>
        public bool HasWindowFocus => State == ActivityState.Resumed;
        internal ActivityState State { get; private set; }
        public Result ResultCode { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }

        public virtual void SetContentView(View view) => Window.DecorView.AddView(view);
        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void AddContentView(View view, ViewGroup.LayoutParams @params) { view.LayoutParameters = @params; Window.DecorView.AddView(view); }
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
        public void RunOnUiThread(Action action) { if (Looper.MainLooper.IsCurrentThread) action(); else new Handler(Looper.MainLooper).Post(action); }
        /// <summary>
        /// Only this activity is paused and stopped, and true is always returned; Android moves the
        /// whole task back and returns false when nonRoot is false and the activity is not the
        /// task's root.
        /// </summary>
        public bool MoveTaskToBack(bool nonRoot) { ActivityHost.MoveToBack(this); return true; }
        public void SetResult(Result resultCode) => ResultCode = resultCode;
        /// <summary>
        /// The data intent is dropped here; only the code is kept.
        /// </summary>
        public void SetResult(Result resultCode, Intent data) => ResultCode = resultCode;
        /// <summary>Ends the activity: its pause, stop and destroy follow on the main queue (at once after OnCreate if called there).</summary>
        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            if (State != ActivityState.New) new Handler(Looper.MainLooper).Post(() => ActivityHost.Finish(this));
        }
        /// <summary>
        /// The request code is ignored and OnActivityResult is never called back, unlike Android,
        /// which delivers the started activity's result to it.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);
        public void StartActivityForResult(Type type, int requestCode) => StartActivity(type);
        /// <summary>
        /// Every permission is granted at once and the result is reported synchronously inside this
        /// call; Android asks the user and reports later.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray());

        // The lifecycle steps as the system drives them (ActivityHost).
        internal void PerformCreate(Bundle state) { OnCreate(state); State = ActivityState.Created; Application?.Notify(c => c.OnActivityCreated(this, state)); }
        internal void PerformStart() { OnStart(); State = ActivityState.Started; Application?.Notify(c => c.OnActivityStarted(this)); }
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() { OnResume(); OnPostResume(); State = ActivityState.Resumed; Application?.Notify(c => c.OnActivityResumed(this)); }
        internal void PerformPause() { OnPause(); State = ActivityState.Paused; Application?.Notify(c => c.OnActivityPaused(this)); }
        internal void PerformStop() { OnStop(); State = ActivityState.Stopped; Application?.Notify(c => c.OnActivityStopped(this)); }
        internal void PerformDestroy() { IsDestroyed = true; OnDestroy(); State = ActivityState.Destroyed; Application?.Notify(c => c.OnActivityDestroyed(this)); }
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
    }

    enum ActivityState { New, Created, Started, Resumed, Paused, Stopped, Destroyed }

    /// <summary>
    /// The system's part of running activities (stand-in): creates the [Application] class once, creates activities for
    /// intents that name them and drives their lifecycle on the main queue. Intents for other apps are only recorded.
    /// </summary>
    public static partial class ActivityHost
    {
        static readonly List<Activity> s_stack = new List<Activity>();
        static readonly List<Intent> s_external = new List<Intent>();

        /// <summary>Activities created and not destroyed, the top one last.</summary>
        public static IReadOnlyList<Activity> Activities { get { lock (s_stack) return s_stack.ToList(); } }

        /// <summary>Intents started that no activity of this app handles (browser, dialer, mail...).</summary>
        public static IReadOnlyList<Intent> ExternalIntents { get { lock (s_external) return s_external.ToList(); } }

        /// <summary>Creates the [Application] class of the assembly (if it has one and none was created yet) and runs OnCreate.</summary>
        public static Application CreateApplication(System.Reflection.Assembly assembly)
        {
            if (Application.Context is Application existing && existing.GetType() != typeof(Application)) return existing;
            var type = assembly.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttributes(typeof(ApplicationAttribute), false).Length > 0);
            if (type == null) return null;
            var ctor = type.GetConstructor(new[] { typeof(IntPtr), typeof(JniHandleOwnership) });
            var app = (Application)(ctor != null ? ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance(type, true));
            app.OnCreate();
            return app;
        }

        /// <summary>Creates the activity of that type with the intent and runs OnCreate, OnStart, OnResume (pausing the one below).</summary>
        public static Activity Launch(Type activityType, Intent intent, Bundle savedInstanceState = null)
        {
            Activity top;
            lock (s_stack) top = s_stack.LastOrDefault();
            var attr = (ActivityAttribute)activityType.GetCustomAttributes(typeof(ActivityAttribute), true).FirstOrDefault();
            // Only the top activity is reused for SingleTask and SingleInstance; Android would
            // also find such an activity lower in the task and clear those above it.
            if (top != null && top.GetType() == activityType && (attr?.LaunchMode == LaunchMode.SingleTop || attr?.LaunchMode == LaunchMode.SingleTask || attr?.LaunchMode == LaunchMode.SingleInstance))
            {
                if (top.State == ActivityState.Resumed) top.PerformPause();
                top.Intent = intent;
                top.PerformNewIntent(intent);
                top.PerformResume();
                return top;
            }
            if (top?.State == ActivityState.Resumed) top.PerformPause();
            var activity = (Activity)Activator.CreateInstance(activityType, true);
            activity.Intent = intent ?? new Intent(Intent.ActionMain);
            lock (s_stack) s_stack.Add(activity);
            activity.PerformCreate(savedInstanceState);
            if (activity.IsFinishing)
            {
                Finish(activity);
                return activity;
            }
            activity.PerformStart();
            activity.PerformResume();
            if (top?.State == ActivityState.Paused) top.PerformStop();
            return activity;
        }

        /// <summary>Runs OnPause, OnStop and OnDestroy of the activity and brings back the one below.</summary>
        public static void Finish(Activity activity)
        {
            bool wasTop;
            lock (s_stack)
            {
                if (!s_stack.Contains(activity)) return;
                wasTop = s_stack.LastOrDefault() == activity;
                s_stack.Remove(activity);
            }
            // The finished activity is stopped and destroyed before the one below resumes; on
            // Android the one below resumes right after the pause, and stop and destroy come
            // afterwards.
            Stop(activity);
            if (activity.State != ActivityState.Destroyed) activity.PerformDestroy();
            Activity below;
            lock (s_stack) below = s_stack.LastOrDefault();
            if (wasTop && below != null)
            {
                if (below.State == ActivityState.Stopped) { below.PerformRestart(); below.PerformStart(); }
                if (below.State != ActivityState.Resumed) below.PerformResume();
            }
        }

        internal static void MoveToBack(Activity activity) => Stop(activity);

        /// <summary>The app's activity class of that name (managed full name, or the [Activity(Name)] given it).</summary>
        static Type ActivityType(string className)
        {
            if (string.IsNullOrEmpty(className)) return null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract &&
                        (t.FullName == className || t.GetCustomAttributes(typeof(ActivityAttribute), false).OfType<ActivityAttribute>().Any(a => a.Name == className)))
                        return t;
            }
            return null;
        }

        static void Stop(Activity activity)
        {
            if (activity.State == ActivityState.Resumed) activity.PerformPause();
            if (activity.State == ActivityState.Started || activity.State == ActivityState.Paused) activity.PerformStop();
        }

        internal static void Start(Context context, Intent intent)
        {
            // Only explicit intents, with a component type or class name, reach this app's
            // activities; implicit intents are never matched against its intent filters and are
            // just recorded as external.
            var type = intent?.Component?.Type ?? ActivityType(intent?.Component?.ClassName);
            if (type != null && typeof(Activity).IsAssignableFrom(type) && !type.IsAbstract)
            {
                new Handler(Looper.MainLooper).Post(() => Launch(type, intent));
                return;
            }
            lock (s_external) s_external.Add(intent);
        }
    }

    public partial class Service : ContextWrapper
    {
        static readonly Dictionary<Type, Service> s_running = new Dictionary<Type, Service>();
        static readonly Dictionary<IServiceConnection, Service> s_bound = new Dictionary<IServiceConnection, Service>();
        int _startId;

        public Service() { }
        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override Context ApplicationContext => Application.Context;
        public Application Application => Application.Context as Application;

        public virtual void OnCreate() { }
        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public virtual IBinder OnBind(Intent intent) => null;
        public virtual bool OnUnbind(Intent intent) => false;
        public virtual void OnDestroy() { }
        public void StopSelf() => Stop(GetType());
        /// <summary>
        /// Starting and stopping the foreground do nothing here; Android posts the given
        /// notification and keeps it while the service is in the foreground.
        /// </summary>
        public void StopForeground(bool removeNotification) { }
        public void StartForeground(int id, Notification notification) { }

        static Service Running(Type type)
        {
            lock (s_running)
            {
                if (s_running.TryGetValue(type, out var s)) return s;
                // The service is made and its OnCreate runs on the calling thread, inside the
                // lock; Android runs these on the main thread.
                s = (Service)Activator.CreateInstance(type, true);
                s_running[type] = s;
                s.OnCreate();
                return s;
            }
        }

        internal static ComponentName Start(Context context, Intent intent)
        {
            if (intent?.Component == null && intent?.Package == GoogleServicesFramework.PackageName) return GoogleServicesFramework.Start(context, intent);
            var type = intent?.Component?.Type;
            if (type == null || !typeof(Service).IsAssignableFrom(type) || type.IsAbstract) return null;
            var service = Running(type);
            // OnStartCommand runs synchronously on the caller's thread with no flags; Android
            // delivers it later, on the main thread.
            service.OnStartCommand(intent, 0, ++service._startId);
            return intent.Component;
        }

        internal static bool Stop(Intent intent) => intent?.Component?.Type != null && Stop(intent.Component.Type);

        static bool Stop(Type type)
        {
            Service s;
            lock (s_running) { if (!s_running.TryGetValue(type, out s)) return false; s_running.Remove(type); }
            s.OnDestroy();
            return true;
        }

        internal static bool BindTo(Context context, Intent intent, IServiceConnection conn)
        {
            var type = intent?.Component?.Type;
            if (type == null || !typeof(Service).IsAssignableFrom(type)) return false;
            var service = Running(type);
            lock (s_running) s_bound[conn] = service;
            // As on Android, the connection is reported later, on the main thread.
            new Handler(Looper.MainLooper).Post(() => { lock (s_running) if (!s_bound.ContainsKey(conn)) return; conn.OnServiceConnected(intent.Component, service.OnBind(intent)); });
            return true;
        }

        internal static void Unbind(IServiceConnection conn)
        {
            Service s;
            lock (s_running) { if (!s_bound.TryGetValue(conn, out s)) return; s_bound.Remove(conn); }
            // OnUnbind runs with a null intent on every unbind, even while other connections
            // remain, and the service is not destroyed; Android calls it with the binding intent
            // once all clients have unbound.
            s.OnUnbind(null);
        }
    }

    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }

    [Flags]
    public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    /// <summary>Handles each start's intent in OnHandleIntent (here at once, on the caller's thread).</summary>
    public abstract partial class IntentService : Service
    {
        protected IntentService() { }
        protected IntentService(string name) { Name = name; }
        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Name { get; }

        protected abstract void OnHandleIntent(Intent intent);

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            OnHandleIntent(intent);
            // The service is not stopped after the intent is handled; an Android IntentService
            // stops itself once it has handled every start.
            return StartCommandResult.NotSticky;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public bool AlwaysRetainTaskState { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public bool Exported { get; set; }
        public bool HardwareAccelerated { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public bool NoHistory { get; set; }
        public string RoundIcon { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string TaskAffinity { get; set; }
        public string Theme { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ApplicationAttribute : Attribute
    {
        public bool AllowBackup { get; set; }
        public bool Debuggable { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Theme { get; set; }
        public bool UsesCleartextTraffic { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
        public string Process { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataHost { get; set; }
        public string DataPath { get; set; }
        public string DataPathPrefix { get; set; }
        public string DataScheme { get; set; }
        public string DataMimeType { get; set; }
        public string[] DataSchemes { get; set; }
        public string[] DataHosts { get; set; }
        public bool AutoVerify { get; set; }
        public string Label { get; set; }
        public int Priority { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed partial class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed partial class UsesPermissionAttribute : Attribute
    {
        public UsesPermissionAttribute() { }
        public UsesPermissionAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        static readonly List<Dialog> s_showing = new List<Dialog>();

        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }

        /// <summary>Dialogs shown and not dismissed (stand-in: nothing is drawn).</summary>
        public static IReadOnlyList<Dialog> Showing { get { lock (s_showing) return s_showing.ToList(); } }

        public virtual void Show() { IsShowing = true; lock (s_showing) s_showing.Add(this); }
        public virtual void Dismiss() { IsShowing = false; lock (s_showing) s_showing.Remove(this); }
        public virtual void Cancel() => Dismiss();
        /// <summary>
        /// Hiding here dismisses the dialog and drops it from Showing; on Android, Hide only hides
        /// the dialog and does not dismiss it.
        /// </summary>
        public void Hide() => Dismiss();
        /// <summary>
        /// Cancelable and the content view are ignored in this stub.
        /// </summary>
        public void SetCancelable(bool flag) { }
        public void SetContentView(View view) { }
    }

    public partial class AlertDialog : Dialog
    {
        internal AlertDialog(Context context) : base(context) { }

        public string Title { get; internal set; }
        public string Message { get; internal set; }
        internal readonly Dictionary<int, EventHandler<DialogClickEventArgs>> Buttons = new Dictionary<int, EventHandler<DialogClickEventArgs>>();
        readonly Dictionary<int, string> _buttonTexts = new Dictionary<int, string>();

        /// <summary>The button labels by which (-1 positive, -2 negative, -3 neutral).</summary>
        public IReadOnlyDictionary<int, string> ButtonTexts => _buttonTexts;

        /// <summary>The list items (SetItems), clicked by their index.</summary>
        public IList<string> Items { get; } = new List<string>();

        /// <summary>Presses a button as the user would: Positive -1, Negative -2, Neutral -3 (DialogButtonType), or an item index.</summary>
        public void Click(int which)
        {
            if (Buttons.TryGetValue(which < 0 ? which : 0, out var handler)) handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(string title) { _dialog.Title = title; return this; }
            public Builder SetTitle(int titleId) { _dialog.Title = _dialog.Context?.GetString(titleId); return this; }
            public Builder SetMessage(string message) { _dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) => this;
            public Builder SetIcon(int iconId) => this;
            /// <summary>
            /// The custom view is dropped here; Android shows it in the dialog.
            /// </summary>
            public Builder SetView(View view) => this;
            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler) { if (text != null) _dialog._buttonTexts[which] = text; _dialog.Buttons[which] = handler; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-3, text, handler);
            /// <summary>
            /// The adapter is not read, so Items stays empty; only the click handler is kept, under
            /// key 0 as with SetItems.
            /// </summary>
            public Builder SetAdapter(Android.Widget.IListAdapter adapter, EventHandler<DialogClickEventArgs> handler) => Button(0, null, handler);
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { foreach (var i in items) _dialog.Items.Add(i); return Button(0, null, handler); }
            public AlertDialog Create() => _dialog;
            public AlertDialog Show() { _dialog.Show(); return _dialog; }
        }
    }

    public partial class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public void SetMessage(string message) => Message = message;
    }

    [Flags]
    public enum NotificationFlags { ShowLights = 1, OngoingEvent = 2, Insistent = 4, OnlyAlertOnce = 8, AutoCancel = 16, NoClear = 32 }

    [Flags]
    public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    public enum NotificationImportance { Unspecified = -1000, None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    public enum NotificationPriority { Min = -2, Low = -1, Default = 0, High = 1, Max = 2 }

    /// <summary>A built notification: what the builder was given.</summary>
    public partial class Notification : Java.Lang.Object
    {
        public NotificationFlags Flags { get; set; }
        public NotificationDefaults Defaults { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public string TickerText { get; set; }
        public string ContentInfo { get; set; }
        public string ChannelId { get; set; }
        public int SmallIcon { get; set; }
        public Android.Graphics.Bitmap LargeIcon { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public long When { get; set; }
        public Java.Lang.Object Style { get; set; }
        public Bundle Extras { get; } = new Bundle();
    }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance) : this(id, name?.ToString(), importance) { }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; set; }
        public string Description { get; set; }
        public int LightColor { get; set; }
        public bool ShouldShowLights { get; private set; }
        public long[] VibrationPattern { get; private set; }
        public void EnableLights(bool lights) => ShouldShowLights = lights;
        /// <summary>
        /// Turning vibration on or off and the badge setting are ignored; only the lights flag and
        /// the vibration pattern are kept.
        /// </summary>
        public void EnableVibration(bool vibration) { }
        public void SetVibrationPattern(long[] pattern) => VibrationPattern = pattern;
        public void SetShowBadge(bool showBadge) { }
    }

    /// <summary>Keeps the channels created and the notifications posted (by id) until cancelled.</summary>
    public partial class NotificationManager : Java.Lang.Object
    {
        readonly Dictionary<int, Notification> _active = new Dictionary<int, Notification>();
        readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();

        public static NotificationManager FromContext(Context context) => (NotificationManager)context.GetSystemService(Context.NotificationService);

        public void Notify(int id, Notification notification) { lock (_active) _active[id] = notification; }
        /// <summary>
        /// The tag is ignored, so a tagged notification shares its slot with an untagged one of the
        /// same id; Android keys them by tag and id together.
        /// </summary>
        public void Notify(string tag, int id, Notification notification) => Notify(id, notification);
        public void Cancel(int id) { lock (_active) _active.Remove(id); }
        public void CancelAll() { lock (_active) _active.Clear(); }
        public void CreateNotificationChannel(NotificationChannel channel) { lock (_channels) _channels[channel.Id] = channel; }
        public NotificationChannel GetNotificationChannel(string id) { lock (_channels) return _channels.TryGetValue(id, out var c) ? c : null; }
        /// <summary>
        /// Always true here; Android reports whether the user has blocked the app's notifications.
        /// </summary>
        public bool AreNotificationsEnabled() => true;

        public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications()
        {
            lock (_active) return _active.Select(kv => new Android.Service.Notification.StatusBarNotification(kv.Key, kv.Value)).ToArray();
        }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000, Mutable = 0x02000000 }

    /// <summary>An intent to send later: Send() starts the activity, broadcast or service it was made for.</summary>
    public partial class PendingIntent : Java.Lang.Object, IParcelable
    {
        readonly Context _context;
        readonly Action<Context, Intent> _send;

        PendingIntent(Context context, Intent intent, Action<Context, Intent> send) { _context = context; Intent = intent; _send = send; }

        public Intent Intent { get; }
        public void Send() => _send(_context, Intent);

        /// <summary>
        /// The request code and flags are ignored and each call makes a new instance; Android
        /// returns a matching existing PendingIntent and applies flags such as UpdateCurrent or
        /// NoCreate.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, (c, i) => c.StartActivity(i));
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, (c, i) => c.SendBroadcast(i));
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, (c, i) => c.StartService(i));
    }

    public enum DownloadVisibility { Visible = 0, VisibleNotifyCompleted = 1, Hidden = 2, VisibleNotifyOnlyCompletion = 3 }

    /// <summary>Downloads each request's URI with HttpClient into its destination, in the background.</summary>
    public partial class DownloadManager : Java.Lang.Object
    {
        static readonly HttpClient s_client = new HttpClient();
        long _nextId = 1;

        public static DownloadManager FromContext(Context context) => (DownloadManager)context.GetSystemService(Context.DownloadService);

        /// <summary>The downloads started, by id, until each completes.</summary>
        public Dictionary<long, Task> Downloads { get; } = new Dictionary<long, Task>();

        /// <summary>
        /// Android sends a broadcast when a download completes, but none is sent here, and the
        /// title, description, visibility and MIME type are not used; a failed download only faults
        /// its task in Downloads.
        /// </summary>
        public long Enqueue(Request request)
        {
            var id = _nextId++;
            var task = Task.Run(async () =>
            {
                var message = new HttpRequestMessage(HttpMethod.Get, request.Uri.ToString());
                foreach (var h in request.Headers) message.Headers.TryAddWithoutValidation(h.Key, h.Value);
                using var response = await s_client.SendAsync(message);
                response.EnsureSuccessStatusCode();
                var path = request.Destination ?? Path.Combine(Application.Context.CacheDir.AbsolutePath, request.Uri.LastPathSegment ?? ("download" + id));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using var file = File.Create(path);
                await response.Content.CopyToAsync(file);
            });
            lock (Downloads) Downloads[id] = task;
            return id;
        }

        /// <summary>
        /// No entry is recorded for the file here; only a fresh id is returned.
        /// </summary>
        public long AddCompletedDownload(string title, string description, bool isMediaScannerScannable, string mimeType, string path, long length, bool showNotification)
            => _nextId++;

        public partial class Request : Java.Lang.Object
        {
            internal readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
            public Request(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
            internal string Destination { get; private set; }
            public Request SetDestinationInExternalPublicDir(string dirType, string subPath)
            {
                Destination = Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(dirType).AbsolutePath, subPath);
                return this;
            }
            public Request SetNotificationVisibility(DownloadVisibility visibility) => this;
            public Request SetTitle(string title) => this;
            public Request SetDescription(string description) => this;
            public Request SetMimeType(string mimeType) => this;
            public Request AddRequestHeader(string header, string value) { Headers[header] = value; return this; }
            public Request AllowScanningByMediaScanner() => this;
        }
    }

    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        public Bundle Arguments { get; set; }
        public Activity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroy() { }
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        /// <summary>
        /// This is a plain list, whereas Android adds fragments through transactions and runs their
        /// lifecycle; nothing here calls a Fragment's OnCreate, OnCreateView, OnResume, OnPause or
        /// OnDestroy.
        /// </summary>
        public IList<Fragment> Fragments { get; } = new List<Fragment>();
    }
}

namespace Android.Service.Notification
{
    public partial class StatusBarNotification : Java.Lang.Object
    {
        public StatusBarNotification(int id, Android.App.Notification notification) { Id = id; Notification = notification; }
        public int Id { get; }
        public Android.App.Notification Notification { get; }
    }
}
