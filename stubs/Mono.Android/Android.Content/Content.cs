// Stand-in for Mono.Android's Android.Content: Context (assets, preferences, system services, starting activities and services), Intent, receivers, clipboard, content values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000, SingleTop = 0x20000000, NewTask = 0x10000000, ClearTop = 0x04000000, ClearTask = 0x00008000,
        ReorderToFront = 0x00020000, NoAnimation = 0x00010000, ExcludeFromRecents = 0x00800000, GrantReadUriPermission = 1,
    }

    [Flags]
    public enum Bind { None = 0, AutoCreate = 1 }

    public enum FileCreationMode { Private = 0, Append = 0x8000 }

    /// <summary>
    /// The stand-in keeps one application state (data folder, assets, preferences, services) shared by every context,
    /// as the contexts of one Android process share theirs.
    /// </summary>
    public partial class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        public const string ConnectivityService = "connectivity";
        public const string DownloadService = "download";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string WindowService = "window";
        public const string AlarmService = "alarm";
        public const string AccountService = "account";

        static readonly Dictionary<string, object> s_services = new Dictionary<string, object>();

        public Context() { }
        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual string PackageName => Android.App.Application.PackageNameValue;
        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { PackageName = PackageName, NonLocalizedLabel = new Java.Lang.String(Android.App.Application.LabelValue) };
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual Resources Resources => Resources.System;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        /// <summary>
        /// Gives null, unlike Android, where a context always has a theme.
        /// </summary>
        public virtual Resources.Theme Theme => null;

        public virtual Java.IO.File FilesDir => Dir("files");
        public virtual Java.IO.File CacheDir => Dir("cache");
        public virtual Java.IO.File ExternalCacheDir => Dir("external-cache");
        public virtual Java.IO.File GetExternalFilesDir(string type) => Dir(type == null ? "external-files" : Path.Combine("external-files", type));
        public virtual Java.IO.File GetDir(string name, FileCreationMode mode) => Dir("app_" + name);

        static Java.IO.File Dir(string name)
        {
            var path = Path.Combine(Android.App.Application.DataRoot, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual string GetString(int resId) => Resources.GetString(resId);

        /// <summary>The service of that name; one instance each, as the system keeps them.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (s_services)
            {
                if (!s_services.TryGetValue(name, out var service))
                {
                    // Each instance, the LayoutInflater included, is made for the first context
                    // that asks and then kept for all contexts; on Android an activity gets its
                    // own inflater bound to it.
                    service = name switch
                    {
                        ClipboardService => new ClipboardManager(),
                        ConnectivityService => new Android.Net.ConnectivityManager(),
                        DownloadService => new Android.App.DownloadManager(),
                        InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                        LayoutInflaterService => new Android.Views.LayoutInflater(this),
                        LocationService => new Android.Locations.LocationManager(),
                        NotificationService => new Android.App.NotificationManager(),
                        PowerService => new PowerManager(),
                        WindowService => new Android.Views.WindowManagerImpl(),
                        _ => null,
                    };
                    if (service == null) return null;
                    s_services[name] = service;
                }
                return (Java.Lang.Object)service;
            }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        /// <summary>Starts the activity the intent names: the host (Android.App.ActivityHost) creates it and runs its lifecycle.</summary>
        public virtual void StartActivity(Intent intent) => Android.App.ActivityHost.Start(this, intent);
        /// <summary>
        /// The options bundle is ignored.
        /// </summary>
        public virtual void StartActivity(Intent intent, Bundle options) => StartActivity(intent);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>Starts the service the intent names: created once, then OnStartCommand with the intent.</summary>
        public virtual ComponentName StartService(Intent intent) => Android.App.Service.Start(this, intent);
        public virtual bool StopService(Intent intent) => Android.App.Service.Stop(intent);
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Android.App.Service.BindTo(this, service, conn);
        public virtual void UnbindService(IServiceConnection conn) => Android.App.Service.Unbind(conn);

        /// <summary>Delivers the broadcast to the receiver class the intent names, else to the receivers whose filter has its action.</summary>
        public virtual void SendBroadcast(Intent intent) => BroadcastReceiver.Deliver(this, intent);

        /// <summary>
        /// Always Granted, whatever the permission; Android answers Denied for any permission the
        /// app has not been granted.
        /// </summary>
        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission) => Android.Content.PM.Permission.Granted;
    }

    public partial class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Context BaseContext { get; private set; }
        protected virtual void AttachBaseContext(Context @base) => BaseContext = @base;
    }

    public partial interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public partial interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public partial class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public ComponentName(Context context, Type type) : this(context?.PackageName, type.FullName) { Type = type; }
        public ComponentName(Context context, Java.Lang.Class cls) : this(context?.PackageName, cls?.ToString()) { }
        public string PackageName { get; }
        public string ClassName { get; }
        public Type Type { get; }
        public string FlattenToString() => PackageName + "/" + ClassName;
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionEdit = "android.intent.action.EDIT";
        public const string ActionInsert = "android.intent.action.INSERT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraHtmlText = "android.intent.extra.HTML_TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraStream = "android.intent.extra.STREAM";

        readonly List<string> _categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { SetClass(packageContext, type); }
        public Intent(string action, Android.Net.Uri uri, Context packageContext, Type type) : this(packageContext, type) { Action = action; Data = uri; }
        public Intent(Intent o)
        {
            if (o == null) return;
            Action = o.Action; Data = o.Data; Type = o.Type; Package = o.Package; Component = o.Component; Flags = o.Flags;
            _categories.AddRange(o._categories);
            if (o.Extras != null) Extras = new Bundle(o.Extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public string Type { get; set; }
        public string Package { get; set; }
        public ComponentName Component { get; set; }
        public ActivityFlags Flags { get; set; }
        public ICollection<string> Categories => _categories;

        /// <summary>The extras, null until one is put (as on Android).</summary>
        public Bundle Extras { get; private set; }

        Bundle E => Extras ?? (Extras = new Bundle());

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; Type = null; return this; }
        public Intent SetType(string type) { Type = type; Data = null; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent SetClass(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); return this; }
        public Intent SetClassName(string packageName, string className) { Component = new ComponentName(packageName, className); return this; }
        public Intent SetClassName(Context packageContext, string className) { Component = new ComponentName(packageContext?.PackageName, className); return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddCategory(string category) { _categories.Add(category); return this; }
        public bool HasCategory(string category) => _categories.Contains(category);

        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { E.PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, double value) { E.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { E.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { E.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { E.PutParcelable(name, value); return this; }
        public Intent PutExtras(Bundle extras) { if (extras != null) E.PutAll(extras); return this; }
        public Intent PutExtras(Intent src) => PutExtras(src?.Extras);
        public void RemoveExtra(string name) => Extras?.Remove(name);
        public bool HasExtra(string name) => Extras?.ContainsKey(name) == true;

        public string GetStringExtra(string name) => Extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => Extras == null ? defaultValue : Extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Extras == null ? defaultValue : Extras.GetLong(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean(name, defaultValue);
        public string[] GetStringArrayExtra(string name) => Extras?.GetStringArray(name);
        public Bundle GetBundleExtra(string name) => Extras?.GetBundle(name);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public override string ToString() => $"Intent {{ act={Action} dat={DataString} cmp={Component?.ClassName} }}";
    }

    public partial class Intent : IParcelable { }

    public partial class IntentFilter : Java.Lang.Object
    {
        readonly List<string> _actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { _actions.Add(action); }
        public void AddAction(string action) => _actions.Add(action);
        public bool HasAction(string action) => _actions.Contains(action);
    }

    public partial class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }

    /// <summary>A receiver: SendBroadcast to its class (or a registered instance, or a manifest receiver whose filter has the action) runs OnReceive.</summary>
    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> s_registered = new List<(BroadcastReceiver, IntentFilter)>();

        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);

        public Android.App.Result ResultCode { get; set; }
        public string ResultData { get; set; }
        public void SetResult(Android.App.Result code, string data, Bundle extras) { ResultCode = code; ResultData = data; }
        public void SetResultCode(Android.App.Result code) => ResultCode = code;

        /// <summary>The app's manifest receivers ([BroadcastReceiver] classes) with an [IntentFilter] for that action.</summary>
        static IEnumerable<Type> ManifestReceivers(string action)
        {
            if (action == null) yield break;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if (typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract && t.IsDefined(typeof(BroadcastReceiverAttribute), false)
                        && t.GetCustomAttributes(typeof(Android.App.IntentFilterAttribute), false).OfType<Android.App.IntentFilterAttribute>().Any(f => f.Actions?.Contains(action) == true))
                        yield return t;
            }
        }

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter) { lock (s_registered) s_registered.Add((receiver, filter)); }
        internal static void Unregister(BroadcastReceiver receiver) { lock (s_registered) s_registered.RemoveAll(r => r.receiver == receiver); }

        /// <summary>
        /// Receivers run synchronously on the caller's thread before SendBroadcast returns, whereas
        /// Android delivers broadcasts later, on the receiver's main thread.
        /// </summary>
        internal static void Deliver(Context context, Intent intent)
        {
            var type = intent.Component?.Type;
            if (type != null && typeof(BroadcastReceiver).IsAssignableFrom(type) && !type.IsAbstract)
                ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(context, intent);
            if (intent.Component == null)
                foreach (var t in ManifestReceivers(intent.Action))
                    ((BroadcastReceiver)Activator.CreateInstance(t, true)).OnReceive(context, intent);
            // Registered receivers get the intent even when it names a component, and one
            // registered with a null filter gets every broadcast; on Android an explicit broadcast
            // reaches only the component it names.
            List<BroadcastReceiver> targets;
            lock (s_registered) targets = s_registered.Where(r => r.filter == null || r.filter.HasAction(intent.Action)).Select(r => r.receiver).ToList();
            foreach (var r in targets) r.OnReceive(context, intent);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
        public string Permission { get; set; }
        public string Process { get; set; }
    }

    public partial class ClipData : Java.Lang.Object
    {
        ClipData(string label, string text) { Label = label; Text = text; }
        public string Label { get; }
        public string Text { get; }
        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
        /// <summary>
        /// Always one item, and GetItemAt ignores its index; Android throws for an index past the
        /// last item.
        /// </summary>
        public int ItemCount => 1;
        public Item GetItemAt(int index) => new Item(Text);

        public partial class Item : Java.Lang.Object
        {
            public Item(string text) { Text = text; }
            public string Text { get; }
        }
    }

    public partial class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip { get; set; }
        public bool HasPrimaryClip => PrimaryClip != null;
        public string Text { get => PrimaryClip?.Text; set => PrimaryClip = ClipData.NewPlainText("", value); }
    }

    public partial class ContentValues : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        public ContentValues() { }
        public void Put(string key, string value) => _values[key] = value;
        public void Put(string key, int value) => _values[key] = value;
        public void Put(string key, long value) => _values[key] = value;
        public void Put(string key, bool value) => _values[key] = value;
        public void Put(string key, double value) => _values[key] = value;
        public object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
        public ICollection<string> KeySet() => _values.Keys;
        public int Size() => _values.Count;
    }

    /// <summary>Keeps inserted rows per content URI, each with an id, as a provider would.</summary>
    public partial class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        readonly Dictionary<string, Dictionary<long, ContentValues>> _tables = new Dictionary<string, Dictionary<long, ContentValues>>();
        long _nextId = 1;

        /// <summary>The device holds its own local calendar, which its owner may write to.</summary>
        ContentResolver()
        {
            var local = new ContentValues();
            local.Put(Android.Provider.CalendarContract.Calendars.InterfaceConsts.CalendarAccessLevel, (int)Android.Provider.CalendarAccess.AccessOwner);
            Insert(Android.Provider.CalendarContract.Calendars.ContentUri, local);
        }

        /// <summary>The projected columns of the rows of a URI's table; a selection takes the form "column >= number".</summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            lock (_tables)
            {
                // Only a selection of the form "column >= number" is understood, with the number
                // written into the selection itself; selectionArgs and sortOrder are ignored,
                // where Android hands them to the provider.
                var where = selection?.Split(" >= ");
                var rows = _tables.TryGetValue(uri.ToString(), out var table) ? table : new Dictionary<long, ContentValues>();
                return new Android.Database.RowsCursor(projection, rows
                    .Where(row => where == null || Convert.ToInt64(row.Value.Get(where[0])) >= long.Parse(where[1]))
                    .Select(row => projection.Select(column => column == "_id" ? row.Key : row.Value.Get(column)).ToArray()).ToList());
            }
        }

        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
        {
            lock (_tables)
            {
                var key = url.ToString();
                if (!_tables.TryGetValue(key, out var rows)) _tables[key] = rows = new Dictionary<long, ContentValues>();
                var id = _nextId++;
                rows[id] = values;
                return ContentUris.WithAppendedId(url, id);
            }
        }

        /// <summary>
        /// The where clause and its arguments are ignored: a URI ending in a numeric id removes
        /// that one row, and any other URI empties its whole table.
        /// </summary>
        public int Delete(Android.Net.Uri url, string where, string[] selectionArgs)
        {
            lock (_tables)
            {
                var s = url.ToString();
                var slash = s.LastIndexOf('/');
                if (slash > 0 && long.TryParse(s.Substring(slash + 1), out var id) && _tables.TryGetValue(s.Substring(0, slash), out var rows))
                    return rows.Remove(id) ? 1 : 0;
                if (_tables.TryGetValue(s, out var all)) { var n = all.Count; all.Clear(); return n; }
                return 0;
            }
        }
    }

    public static partial class ContentUris
    {
        public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id) => Android.Net.Uri.Parse(contentUri.ToString().TrimEnd('/') + "/" + id);
        /// <summary>
        /// A last segment that is not a number gives -1 here; Android's ParseId throws
        /// NumberFormatException then, and gives -1 only when there is no last segment.
        /// </summary>
        public static long ParseId(Android.Net.Uri uri) => long.TryParse(uri.LastPathSegment, out var id) ? id : -1;
    }

    public partial interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public partial interface ISharedPreferencesEditor
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }

    /// <summary>Preferences kept in memory and written to the data folder's shared_prefs/NAME.json on Commit/Apply.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> s_all = new Dictionary<string, SharedPreferences>();
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        readonly string _file;

        SharedPreferences(string name)
        {
            _file = Path.Combine(Android.App.Application.DataRoot, "shared_prefs", name + ".json");
            if (File.Exists(_file))
                foreach (var p in JsonDocument.Parse(File.ReadAllText(_file)).RootElement.EnumerateObject())
                    _values[p.Name] = Read(p.Value);
        }

        static object Read(JsonElement e) => e.ValueKind switch
        {
            JsonValueKind.True => true,
            JsonValueKind.False => false,
            JsonValueKind.Number => e.TryGetInt32(out var i) ? i : e.TryGetInt64(out var l) ? (object)l : (float)e.GetDouble(),
            JsonValueKind.Array => e.EnumerateArray().Select(x => x.GetString()).ToList(),
            JsonValueKind.Null => null,
            _ => e.GetString(),
        };

        internal static SharedPreferences Get(string name)
        {
            lock (s_all)
            {
                if (!s_all.TryGetValue(name ?? "", out var p)) s_all[name ?? ""] = p = new SharedPreferences(name ?? "");
                return p;
            }
        }

        public IDictionary<string, object> All { get { lock (_values) return new Dictionary<string, object>(_values); } }
        public bool Contains(string key) { lock (_values) return _values.ContainsKey(key); }
        /// <summary>
        /// A stored value of another type gives the default here, where Android throws
        /// ClassCastException.
        /// </summary>
        T Value<T>(string key, T def) { lock (_values) return _values.TryGetValue(key, out var v) && v is T t ? t : def; }
        public bool GetBoolean(string key, bool defValue) => Value(key, defValue);
        /// <summary>
        /// Any stored number (int, long or float) is converted to float; Android throws
        /// ClassCastException for a stored value that is not a float.
        /// </summary>
        public float GetFloat(string key, float defValue) { lock (_values) return _values.TryGetValue(key, out var v) && v is IConvertible c && !(v is string) ? Convert.ToSingle(c) : defValue; }
        public int GetInt(string key, int defValue) => Value(key, defValue);
        /// <summary>
        /// An int is accepted too, because a long small enough to fit reads back from the JSON file
        /// as an int (see Read); Android throws ClassCastException for an int stored under a long
        /// key.
        /// </summary>
        public long GetLong(string key, long defValue) { lock (_values) return _values.TryGetValue(key, out var v) && (v is long || v is int) ? Convert.ToInt64(v) : defValue; }
        public string GetString(string key, string defValue) => Value(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Value<ICollection<string>>(key, null) ?? defValues;
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_file));
            lock (_values) File.WriteAllText(_file, JsonSerializer.Serialize(_values));
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _prefs;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            readonly HashSet<string> _removed = new HashSet<string>();
            bool _clear;

            public Editor(SharedPreferences prefs) { _prefs = prefs; }

            ISharedPreferencesEditor Put(string key, object value) { _changes[key] = value; _removed.Remove(key); return this; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => value == null ? Remove(key) : Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => values == null ? Remove(key) : Put(key, values.ToList());
            public ISharedPreferencesEditor Remove(string key) { _removed.Add(key); _changes.Remove(key); return this; }
            public ISharedPreferencesEditor Clear() { _clear = true; return this; }

            public bool Commit()
            {
                lock (_prefs._values)
                {
                    if (_clear) _prefs._values.Clear();
                    foreach (var k in _removed) _prefs._values.Remove(k);
                    foreach (var kv in _changes) _prefs._values[kv.Key] = kv.Value;
                }
                _prefs.Save();
                return true;
            }

            /// <summary>
            /// Apply writes the file at once, just as Commit does; Android's Apply updates memory
            /// at once and writes the file in the background.
            /// </summary>
            public void Apply() => Commit();
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>Opens the files of the app's Assets folder (Application.AssetsRoot).</summary>
    public partial class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public Stream Open(string fileName) => File.OpenRead(Resolve(fileName));
        /// <summary>
        /// The access mode is ignored.
        /// </summary>
        public Stream Open(string fileName, Access accessMode) => Open(fileName);
        public string[] List(string path)
        {
            var dir = Resolve(path);
            return Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).ToArray() : new string[0];
        }

        static string Resolve(string fileName)
        {
            var path = Path.Combine(Android.App.Application.AssetsRoot, (fileName ?? "").TrimStart('/'));
            if (!File.Exists(path) && !Directory.Exists(path)) throw new Java.IO.FileNotFoundException(fileName);
            return path;
        }
    }

    public enum Access { Unknown = 0, Random = 1, Streaming = 2, Buffer = 3 }

    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public partial class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public float FontScale { get; set; } = 1f;
    }

    public partial class ColorStateList : Java.Lang.Object
    {
        ColorStateList(int color) { DefaultColor = color; }
        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
    }

    /// <summary>The app's resources: display metrics, configuration, and the ids and strings registered from Resource classes.</summary>
    public partial class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly Dictionary<int, string> s_strings = new Dictionary<int, string>();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        /// <summary>The id of name/type/package if registered; android:dimen/status_bar_height is 24dp as on a phone.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            lock (s_ids) return s_ids.TryGetValue($"{defPackage}:{defType}/{name}", out var id) ? id : 0;
        }

        /// <summary>
        /// Every other id gives 0; Android throws Resources.NotFoundException for an id that has no
        /// dimension.
        /// </summary>
        public int GetDimensionPixelSize(int id) => id == StatusBarHeightId ? (int)(24 * DisplayMetrics.Density) : 0;
        public float GetDimension(int id) => GetDimensionPixelSize(id);
        /// <summary>
        /// An unregistered id gives an empty string; Android throws Resources.NotFoundException.
        /// </summary>
        public string GetString(int id) { lock (s_strings) return s_strings.TryGetValue(id, out var s) ? s : ""; }
        /// <summary>
        /// Every id gives black; Android returns the color the resource defines and throws for an
        /// unknown id.
        /// </summary>
        public Android.Graphics.Color GetColor(int id) => Android.Graphics.Color.Black;
        /// <summary>
        /// Every id gives a transparent drawable; Android loads the resource's drawable and throws
        /// for an unknown id.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent);

        const int StatusBarHeightId = 0x01050000;
        static Resources() { s_ids["android:dimen/status_bar_height"] = StatusBarHeightId; }

        /// <summary>Stand-in helper: registers an identifier (as aapt would) so that GetIdentifier finds it.</summary>
        public static void RegisterIdentifier(string package, string type, string name, int id) { lock (s_ids) s_ids[$"{package}:{type}/{name}"] = id; }

        public static void RegisterString(int id, string value) { lock (s_strings) s_strings[id] = value; }

        public partial class Theme : Java.Lang.Object { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64, Orientation = 128,
        ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048, Density = 4096, LayoutDirection = 8192, FontScale = 0x40000000,
    }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, FullSensor = 10, Locked = 14, FullUser = 13, SensorLandscape = 6, SensorPortrait = 7, UserLandscape = 11, UserPortrait = 12 }

    public enum Permission { Denied = -1, Granted = 0 }

    [Flags]
    public enum PackageInfoFlags { Activities = 1, MetaData = 128, MatchDefaultOnly = 65536 }

    public partial class PackageItemInfo : Java.Lang.Object
    {
        public string Name { get; set; }
        public string PackageName { get; set; }
        public Java.Lang.ICharSequence NonLocalizedLabel { get; set; }
    }

    public partial class ApplicationInfo : PackageItemInfo
    {
        public string DataDir => Android.App.Application.DataRoot;
    }

    public partial class ActivityInfo : PackageItemInfo { }

    public partial class ResolveInfo : Java.Lang.Object
    {
        public ActivityInfo ActivityInfo { get; set; }
        public Java.Lang.ICharSequence LoadLabel(PackageManager pm) => ActivityInfo?.NonLocalizedLabel;
        /// <summary>
        /// Always a transparent drawable, not the target app's icon.
        /// </summary>
        public Android.Graphics.Drawables.Drawable LoadIcon(PackageManager pm) => new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent);
        public string LoadLabelFormatted(PackageManager pm) => LoadLabel(pm)?.ToString();
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
        public long LongVersionCode => VersionCode;
    }

    /// <summary>Knows this one app: its package, label and version (Application.VersionName/VersionCode); of other apps it lists only a share target.</summary>
    public partial class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only this app's package is known; any other name throws NameNotFoundException, even
            // one Android would find installed.
            if (packageName != Android.App.Application.PackageNameValue) throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = Android.App.Application.VersionName, VersionCode = Android.App.Application.VersionCode };
        }

        public PackageInfo GetPackageInfo(string packageName, int flags) => GetPackageInfo(packageName, (PackageInfoFlags)flags);

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Android.App.Application.PackageNameValue) throw new NameNotFoundException(packageName);
            return Android.App.Application.Context.ApplicationInfo;
        }

        public ApplicationInfo GetApplicationInfo(string packageName, int flags) => GetApplicationInfo(packageName, (PackageInfoFlags)flags);

        public Java.Lang.ICharSequence GetApplicationLabel(ApplicationInfo info) => info?.NonLocalizedLabel;

        // The one other app: it takes a share (ACTION_SEND); an intent started for it is recorded in ActivityHost.ExternalIntents.
        const string ShareTargetPackage = "com.standin.share";

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var found = new List<ResolveInfo>();
            // Only ACTION_SEND resolves, to the one share target; the flags are ignored, and every
            // other intent finds nothing.
            if (intent?.Action == Intent.ActionSend)
                found.Add(new ResolveInfo { ActivityInfo = new ActivityInfo { PackageName = ShareTargetPackage, Name = ShareTargetPackage + ".ShareActivity", NonLocalizedLabel = new Java.Lang.String("Share") } });
            return found;
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, int flags) => QueryIntentActivities(intent, (PackageInfoFlags)flags);

        public partial class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException() { }
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}
