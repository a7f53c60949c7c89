// Test host for the Screens tests: App launched through an activity against the blog backend stand-in on 127.0.0.1,
// with the Android head's own platform services (only pushes are counted instead of registered at the hub).
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DraraviaBackend;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Tests
{
    internal sealed class ScreensHost : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));

        public BlogBackend Backend { get; }
        /// <summary>The backend's data file (a copy), where it keeps what the app sends.</summary>
        public string DataFile => Path.Combine(_folder, "blog.json");
        public PushCounter Push { get; } = new PushCounter();

        /// <param name="editData">Changes the copy of the blog's data before the backend starts (e.g. adds a menu item).</param>
        public ScreensHost(bool withBlogAddress = true, Action<JObject> editData = null)
        {
            Directory.CreateDirectory(_folder);
            var data = Path.Combine(_folder, "blog.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "blog.json"), data);
            if (editData != null)
            {
                var json = JObject.Parse(File.ReadAllText(data));
                editData(json);
                File.WriteAllText(data, json.ToString());
            }
            Backend = BlogBackend.Start(data);

            Head.Start();
            DependencyService.RegisterSingleton<IPlatformSpecificPush>(Push);
            // The answers an earlier host cached are not this backend's.
            var cache = Path.Combine(Android.App.Application.Context.CacheDir.AbsolutePath, "draravia");
            if (Directory.Exists(cache))
            {
                Directory.Delete(cache, true);
            }

            // A fresh install: first start, no push subscriptions; without a stored blog address (and
            // none in the config) the app asks for one.
            new AppSettings().IsFirstStart = true;
            new PushSettingsStorage().SubscribedCategories = new System.Collections.Generic.List<int>();
            new AppSettings().BackendUrl = withBlogAddress ? Backend.BaseUrl : string.Empty;
            App.Config.Url = withBlogAddress ? Backend.BaseUrl : null;
            App.Config.AppBackendUrl = Backend.BaseUrl;
            App.Config.PushRegistryUrl = Backend.BaseUrl + "?bas=register_device";
            // The test thread runs the main queue, so it is the app's main thread: what it starts (a user's tap)
            // continues on the main queue, as on Android, not on xunit's threads beside it.
            SynchronizationContext main = null;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => main = SynchronizationContext.Current);
            Until(() => main != null);
            _testContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(main);
            // Launched as the launcher starts the Android head: MainActivity loads App and the platform
            // stand-in shows its pages.
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => _activity = Android.App.ActivityHost.Launch(typeof(NewsApp.Droid.MainActivity), new Android.Content.Intent()));
            Until(() => withBlogAddress ? Page?.ViewModel is StartScreenInformationViewModel || App?.MainPage is LoginPage || App?.MainPage is PasswordLoginPage : App?.MainPage is ChangeUrlPage);
        }

        Android.App.Activity _activity;
        readonly SynchronizationContext _testContext;

        public App App
        {
            get { return _activity != null ? Application.Current as App : null; }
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

        /// <summary>Taps the start screen's teaser post of that title, as a user opens it.</summary>
        public ArticleInformationAsyncViewModel OpenTeaserArticle(string title)
        {
            var start = (StartScreenInformationViewModel)Page.ViewModel;
            Until(() => start.Teaser != null);
            start.Teaser.Items.Single(t => t.Title == title).SelectCommand.Execute(null);
            return Shown<ArticleInformationAsyncViewModel>();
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
            // The app's loads still on their way finish before the next host starts.
            Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
            Application.Current = null;
            SynchronizationContext.SetSynchronizationContext(_testContext);
            Backend.Dispose();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        internal sealed class PushCounter : IPlatformSpecificPush
        {
            public int Resubscribed;
            public void ResubscribeToNotificationHub() { Resubscribed++; }
        }
    }
}
