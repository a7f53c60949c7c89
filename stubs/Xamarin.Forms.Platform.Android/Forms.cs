// Stand-in for Xamarin.Forms.Platform.Android's Forms class and platform services: Forms.Init makes Xamarin.Forms run on this machine (main-thread queue, timers, device info, system resources, renderer registry).
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static partial class Forms
    {
        /// <summary>The context handed to Init (the activity), else the application context.</summary>
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle) => Init(activity, bundle, null);

        /// <summary>
        /// Sets up Xamarin.Forms for this process: Device.PlatformServices (main queue of Android.OS.Looper, timers, sizes, hashes),
        /// Device.Info, the idiom, the system resources provider, and the [ExportRenderer]/[Dependency]/effect registrations of the loaded assemblies.
        /// A null context keeps the context given before (an activity's), else means the application context.
        /// </summary>
        public static void Init(Context activity, Bundle bundle, Assembly resourceAssembly)
        {
            Context = activity ?? Context ?? Android.App.Application.Context;
            if (!IsInitialized)
            {
                Device.PlatformServices = new AndroidPlatformServices();
                DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            }
            Device.Info = new AndroidDeviceInfo(Context);
            // Always Phone here, whereas the library picks Tablet when the smallest screen width
            // is at least 600 dp.
            Device.SetIdiom(TargetIdiom.Phone);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportCellAttribute), typeof(ExportImageSourceHandlerAttribute) });
            RegisterDependencies();
            IsInitialized = true;
        }

        static readonly MethodInfo s_register = typeof(DependencyService).GetMethods().First(m => m.Name == nameof(DependencyService.Register) && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 0);

        // DependencyService reads [assembly: Dependency] only once; an Init after more assemblies were loaded registers theirs too.
        static void RegisterDependencies()
        {
            foreach (var assembly in Device.GetAssemblies())
            {
                if (assembly.IsDynamic) continue;
                foreach (var data in assembly.GetCustomAttributesData())
                    if (data.AttributeType == typeof(DependencyAttribute) && data.ConstructorArguments.Count == 1 && data.ConstructorArguments[0].Value is Type implementor)
                        s_register.MakeGenericMethod(implementor).Invoke(null, null);
            }
        }

        public static void SetFlags(params string[] flags) => Device.SetFlags(flags);

        sealed class AndroidDeviceInfo : DeviceInfo
        {
            readonly Android.Util.DisplayMetrics _m;
            public AndroidDeviceInfo(Context context)
            {
                _m = (context?.Resources ?? Android.Content.Res.Resources.System).DisplayMetrics;
                // Orientation is read once at Init and not updated on rotation, whereas the
                // library's device info follows configuration changes.
                CurrentOrientation = _m.HeightPixels >= _m.WidthPixels ? DeviceOrientation.Portrait : DeviceOrientation.Landscape;
            }
            public override Size PixelScreenSize => new Size(_m.WidthPixels, _m.HeightPixels);
            public override Size ScaledScreenSize => new Size(_m.WidthPixels / _m.Density, _m.HeightPixels / _m.Density);
            public override double ScalingFactor => _m.Density;
        }

        /// <summary>The device styles (Device.Styles keys) as label styles of Android's text sizes.</summary>
        sealed class ResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// The sizes here are fixed numbers, whereas the library builds these styles from the
            /// text appearances of the current Android theme.
            /// </summary>
            public IResourceDictionary GetSystemResources()
            {
                var d = new ResourceDictionary();
                d[Device.Styles.TitleStyleKey] = LabelStyle(24);
                d[Device.Styles.SubtitleStyleKey] = LabelStyle(16);
                d[Device.Styles.BodyStyleKey] = LabelStyle(14);
                d[Device.Styles.CaptionStyleKey] = LabelStyle(12);
                d[Device.Styles.ListItemTextStyleKey] = LabelStyle(16);
                d[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14);
                return d;
            }

            static Style LabelStyle(double size) => new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
        }

        sealed class AndroidPlatformServices : IPlatformServices
        {
            static readonly HttpClient s_http = new HttpClient();

            public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;
            /// <summary>
            /// Always Light here, whereas the library reports Dark when the system's night mode is
            /// on.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => new Handler(Looper.MainLooper).Post(action);

            public Ticker CreateTicker() => new AndroidTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""));
                    var sb = new StringBuilder();
                    foreach (var b in hash) sb.Append(b.ToString("x2"));
                    return sb.ToString();
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            /// <summary>Android's text sizes in sp.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Default: return typeof(Button).IsAssignableFrom(targetElementType) ? 14 : 14;
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Title: return 24;
                    default: throw new ArgumentOutOfRangeException(nameof(size));
                }
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                Platform.Android.Platform.GetNativeSize(view, widthConstraint, heightConstraint);

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => s_http.GetStreamAsync(uri, cancellationToken);

            public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorage(Android.App.Application.Context.FilesDir.AbsolutePath);

            public void OpenUriAction(Uri uri)
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.ToString()));
                intent.SetFlags(ActivityFlags.NewTask);
                Context.StartActivity(intent);
            }

            public void QuitApplication()
            {
                foreach (var a in Android.App.ActivityHost.Activities.Reverse()) a.Finish();
            }

            /// <summary>Runs the callback on the main queue after each interval while it returns true.</summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                var handler = new Handler(Looper.MainLooper);
                handler.PostDelayed(() => { if (callback()) StartTimer(interval, callback); }, (long)interval.TotalMilliseconds);
            }
        }

        /// <summary>Frames every 16 ms on the main queue while animations run.</summary>
        sealed class AndroidTicker : Ticker
        {
            Timer _timer;
            protected override void EnableTimer()
            {
                _timer?.Dispose();
                // This is a thread-pool timer that posts every 16 ms and is not tied to display
                // frames, as the library's ticker is.
                _timer = new Timer(_ => new Handler(Looper.MainLooper).Post(() => SendSignals()), null, 16, 16);
            }

            protected override void DisableTimer() { _timer?.Dispose(); _timer = null; }
        }

        sealed class IsolatedStorage : IIsolatedStorageFile
        {
            readonly string _root;
            public IsolatedStorage(string root) { _root = root; }
            string P(string path) => Path.Combine(_root, path);
            public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(P(path))));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new FileStream(P(path), mode, access));
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(P(path), mode, access, share));
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
        public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportCellAttribute : HandlerAttribute
    {
        public ExportCellAttribute(Type handler, Type target) : base(handler, target) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportImageSourceHandlerAttribute : HandlerAttribute
    {
        public ExportImageSourceHandlerAttribute(Type handler, Type target) : base(handler, target) { }
    }
}
