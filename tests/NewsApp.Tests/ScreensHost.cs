// Test host for the Screens tests: App launched through an activity against the blog backend stand-in on 127.0.0.1,
// with the platform services the Android head would give it (besides the Draravia fixture's doubles).
using System;
using System.IO;
using DraraviaBackend;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Tests
{
    internal sealed class ScreensHost : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));

        public BlogBackend Backend { get; }
        public PushCounter Push { get; } = new PushCounter();

        public ScreensHost(bool withBlogAddress = true)
        {
            Directory.CreateDirectory(_folder);
            var data = Path.Combine(_folder, "blog.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "blog.json"), data);
            Backend = BlogBackend.Start(data);

            XamarinForms.Start();
            DependencyService.RegisterSingleton<IConfigLoader>(new TestConfigLoader("{\"AppId\":1,\"LocalUrls\":{\"de\":\"" + Backend.BaseUrl + "\"}}"));
            DependencyService.RegisterSingleton<IDeviceAppInfoProvider>(new TestDeviceAppInfoProvider());
            DependencyService.RegisterSingleton<IHttpClient>(new TestHttpClient());
            DependencyService.RegisterSingleton<IIOService>(new TestIOService(Path.Combine(_folder, "cache")));
            DependencyService.RegisterSingleton<IUuidGenerator>(new Uuid());
            DependencyService.RegisterSingleton<IReachabilityService>(new Reachability());
            DependencyService.RegisterSingleton<NewsApp.Services.IAppIndexingService>(new AppIndexing());
            DependencyService.RegisterSingleton<IGoogleAnalyticsService>(new Analytics());
            DependencyService.RegisterSingleton<IPlatformSpecificPush>(Push);
            DependencyService.RegisterSingleton<ILoginPresenter>(new LoginPresenter());
            DependencyService.RegisterSingleton<ICookiesService>(new Cookies());

            // A fresh install: first start, no push subscriptions; without a stored blog address (and
            // none in the config) the app asks for one.
            new AppSettings().IsFirstStart = true;
            new PushSettingsStorage().SubscribedCategories = new System.Collections.Generic.List<int>();
            new AppSettings().BackendUrl = withBlogAddress ? Backend.BaseUrl : string.Empty;
            App.Config.Url = withBlogAddress ? Backend.BaseUrl : null;
            App.Config.AppBackendUrl = Backend.BaseUrl;
            // Launched as the launcher starts an Android app: the activity loads App and the platform
            // stand-in shows its pages.
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => _activity = (HostActivity)Android.App.ActivityHost.Launch(typeof(HostActivity), new Android.Content.Intent()));
            Until(() => withBlogAddress ? Page?.ViewModel is StartScreenInformationViewModel : App?.MainPage is ChangeUrlPage);
        }

        HostActivity _activity;

        public App App
        {
            get { return _activity?.App; }
        }

        /// <summary>The activity as the app's Android head has it: Forms.Init, then LoadApplication(new App(…)).</summary>
        sealed class HostActivity : Xamarin.Forms.Platform.Android.FormsApplicationActivity
        {
            public App App;

            protected override void OnCreate(Android.OS.Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                Xamarin.Forms.Forms.Init(this, savedInstanceState);
                App = new App(null);
                LoadApplication(App);
            }
        }

        /// <summary>The page on top of the navigation stack.</summary>
        public InformationPage Page
        {
            get { return (App?.MainPage as NavigationPage)?.CurrentPage as InformationPage; }
        }

        /// <summary>Waits until the screen of that view model is on top.</summary>
        public T Shown<T>() where T : InformationViewModel
        {
            Until(() => Page?.ViewModel is T);
            return (T)Page.ViewModel;
        }

        public static void Until(Func<bool> condition)
        {
            var end = DateTime.UtcNow.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(20), TimeSpan.FromMilliseconds(200));
                // An alert is acknowledged as a user would: its accept button, else its only one.
                foreach (Android.App.AlertDialog dialog in Android.App.Dialog.Showing)
                    dialog.Click(dialog.ButtonTexts.ContainsKey(-1) ? -1 : -2);
            }
        }

        public void Dispose()
        {
            Android.App.ActivityHost.Finish(_activity);
            Backend.Dispose();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        internal sealed class PushCounter : IPlatformSpecificPush
        {
            public int Resubscribed;
            public void ResubscribeToNotificationHub() { Resubscribed++; }
        }

        sealed class Uuid : IUuidGenerator
        {
            public string New() { return Guid.NewGuid().ToString(); }
        }

        sealed class Reachability : IReachabilityService
        {
            public bool IsInternetConnectionAvailable { get { return true; } }
        }

        sealed class AppIndexing : NewsApp.Services.IAppIndexingService
        {
            public void Create() { }
            public void OnPageAppear(string title, string appUriFragment, string webUri) { }
            public void OnPageDisappear(string appUriFragment) { }
        }

        sealed class Analytics : IGoogleAnalyticsService
        {
            public void Setup(string gaTrackId) { }
            public void TrackScreen(string screenName) { }
            public void TrackEvent(string category, string action, string label) { }
        }

        sealed class LoginPresenter : ILoginPresenter
        {
            public event EventHandler<Page> OnShowLoginPageRequested;
            public event EventHandler<Page> OnShowCategoryLoginPageRequested;
            public event EventHandler OnShowMainPageRequested;
            public event EventHandler<bool> OnShowPageRequested;
            public string BaseUrl { set { } }
            public void ShowOnePasswordAuthentificationPage() { }
            public void ShowLoginPasswordAuthentificationPage() { }
            public void ShowCategoryLoginPasswordAuthentificationPage(int articleID) { }
        }

        sealed class Cookies : ICookiesService
        {
            public string Password { get; set; }
            public string Login { get; set; }
            public string CookieName { get; set; }
            public string CookieValues { get; set; }
            public bool HasPermissionToStoreLoginData { get; set; }
            public bool HasCookieInfo() { return false; }
            public bool HasLoginInfo() { return false; }
        }
    }
}
