// Tests of the Android head through the Android stand-in: MainActivity's start, GCM messages and push registration.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using DraraviaBackend;
using WindowsAzure.Messaging;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;


namespace NewsApp.Droid.Tests
{
    /// <summary>
    /// Each test gets its own temporary folder holding a copy of blog.json and a BlogBackend
    /// serving it. The constructor points App.Config's backend and push-registry URLs and the
    /// stored blog URL at that backend before anything launches. Dispose finishes the activities,
    /// drains the main queue, clears the current app, stops the backend and removes the folder.
    /// xUnit makes a new instance for each test, so no two tests share a backend or data file.
    /// </summary>
    public class DroidHeadTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), "droid-head-" + Guid.NewGuid().ToString("N"));
        readonly BlogBackend _backend;

        public DroidHeadTests()
        {
            Directory.CreateDirectory(_folder);
            var data = Path.Combine(_folder, "blog.json");
            // The shared blog.json under the build output stays as it is, whatever this test's
            // backend does with its own copy.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "blog.json"), data);
            _backend = BlogBackend.Start(data);
            // The head's assembly is loaded first, as the launcher does, so DependencyService finds its services.
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            // App.Config is static, so it has to be repointed in each test before the first launch
            // reads it.
            App.Config.AppBackendUrl = _backend.BaseUrl;
            // The start's push registration goes to this backend, not to the one config.json names.
            App.Config.PushRegistryUrl = _backend.BaseUrl + "?bas=register_device";
            // A blog URL stored by an earlier start, so that the app opens its start screen.
            new NewsApp.AppSettings().BackendUrl = _backend.BaseUrl;
        }

        public void Dispose()
        {
            // Every activity still running from the test is finished before the main queue is
            // drained below.
            foreach (var activity in ActivityHost.Activities)
            {
                ActivityHost.Finish(activity);
            }
            // The app's loads still on their way finish before the next test changes Forms.Context.
            Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(5));
            // Cleared so that the next test's Launch and TopViewModel see only the App that test
            // starts, not this one.
            Xamarin.Forms.Application.Current = null;
            _backend.Dispose();
            // If deleting fails with an IOException, the folder is left in the temporary directory
            // instead of failing the test.
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        /// <summary>Starts MainActivity as the launcher does and waits for the start screen (or what the test expects).</summary>
        static App Launch(Intent intent = null, Func<bool> shown = null)
        {
            // The launch is posted to the main looper, and Until runs that queue, so the activity
            // starts on the main queue. An intent with ActionMain stands in when the caller gives
            // none.
            new Handler(Looper.MainLooper).Post(() => ActivityHost.Launch(typeof(MainActivity), intent ?? new Intent(Intent.ActionMain)));
            Until(shown ?? (() => TopViewModel() is StartScreenInformationViewModel));
            return (App)Xamarin.Forms.Application.Current;
        }

        /// <summary>The view model of the page on top of the app's navigation stack.</summary>
        static InformationViewModel TopViewModel()
        {
            // Any missing step gives null: no app, a main page that is not a NavigationPage, or a
            // top page that is not an InformationPage. This lets Until poll safely before the app
            // is up.
            return ((Xamarin.Forms.Application.Current?.MainPage as NavigationPage)?.CurrentPage as InformationPage)?.ViewModel;
        }

        /// <summary>
        /// Checks condition and, while it is false, runs the main queue between checks. The test
        /// fails once 20 seconds have passed since the first check.
        /// </summary>
        static void Until(Func<bool> condition)
        {
            var end = DateTime.UtcNow.AddSeconds(20);
            while (!condition())
            {
                // The deadline is asserted before each round, so a condition that never holds ends
                // the test with "timed out" instead of hanging.
                Assert.True(DateTime.UtcNow < end, "timed out");
                Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(20), TimeSpan.FromMilliseconds(200));
            }
        }

        [Fact]
        public void MainActivity_loads_the_app_with_every_service_it_and_its_start_screen_ask_for()
        {
            var app = Launch();

            Assert.Same(app, Xamarin.Forms.Application.Current);
            foreach (var service in new[] { typeof(ILoginPresenter), typeof(IReachabilityService), typeof(NewsApp.Services.IAppIndexingService),
                typeof(IDeviceAppInfoProvider), typeof(IUuidGenerator), typeof(IConfigLoader), typeof(IIOService), typeof(IHttpClient),
                typeof(ICookiesService), typeof(IGoogleAnalyticsService), typeof(IPlatformSpecificPush), typeof(ILoginStoreService), typeof(IAppSettings) })
            {
                // Get<T> is built by reflection because each service type is known only as a value
                // in the array above. A null result fails the test with that type's name.
                var get = typeof(DependencyService).GetMethod(nameof(DependencyService.Get)).MakeGenericMethod(service);
                Assert.True(get.Invoke(null, new object[] { DependencyFetchTarget.GlobalInstance }) != null, service.Name);
            }
        }

        /// <summary>
        /// articleHierarchyIDs lists the category first and the article last. "[12,345]" gives
        /// article 345 in category 12, a lone id gives only the article, and a non-number gives
        /// neither.
        /// </summary>
        [Theory]
        [InlineData("[12,345]", 345, 12)]
        [InlineData("[345]", 345, null)]
        [InlineData("[news]", null, null)]
        public void A_GCM_message_posts_a_notification_that_opens_its_article_and_category(string ids, int? articleId, int? categoryId)
        {
            var context = Android.App.Application.Context;
            var notifications = (NotificationManager)context.GetSystemService(Context.NotificationService);
            // Cleared first, so that Single() below finds only the notification this message
            // posts.
            notifications.CancelAll();
            var message = new Intent("com.google.android.c2dm.intent.RECEIVE");
            message.PutExtra("msg", "Neue Modelle");
            message.PutExtra("articleHierarchyIDs", ids);
            message.PutExtra("type", "article");

            new GcmBroadcastReceiver().OnReceive(context, message);

            var open = notifications.GetActiveNotifications().Single().Notification.ContentIntent.Intent;
            Assert.True(open.GetBooleanExtra("itIsPush", false));
            Assert.Equal("Neue Modelle", open.GetStringExtra("message"));
            // A missing extra is read as null, so the inline null cases check that the extra is
            // absent rather than zero.
            Assert.Equal(articleId, open.Extras.ContainsKey("articleId") ? open.Extras.GetInt("articleId") : (int?)null);
            Assert.Equal(categoryId, open.Extras.ContainsKey("categoryId") ? open.Extras.GetInt("categoryId") : (int?)null);
        }

        [Fact]
        public void Tapping_a_push_notification_opens_its_article_in_the_running_app()
        {
            Launch();
            var context = Android.App.Application.Context;
            var notifications = (NotificationManager)context.GetSystemService(Context.NotificationService);
            notifications.CancelAll();
            var message = new Intent("com.google.android.c2dm.intent.RECEIVE");
            message.PutExtra("msg", "Tram line approved");
            message.PutExtra("articleHierarchyIDs", "[1,101]");
            new GcmBroadcastReceiver().OnReceive(context, message);

            // Sending the notification's content intent stands for the tap. The running app then
            // opens article 101, whose category is 1.
            notifications.GetActiveNotifications().Single().Notification.ContentIntent.Send();

            Until(() => TopViewModel() is ArticleInformationAsyncViewModel a && a.Title == "City council approves new tram line");
            Assert.Equal(1, ((ArticleInformationAsyncViewModel)TopViewModel()).GetCurrentCategoryId());
        }

        [Fact]
        public void The_start_screen_renders_the_teaser_and_the_home_tiles_natively()
        {
            Launch();
            var startScreen = Descendants(((NavigationPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage).OfType<StartScreenView>().Single();

            // Creating the renderer builds the native views. The main queue is then run so their
            // content is in place before the texts are read.
            var renderer = Platform.CreateRenderer(startScreen);
            Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));

            var texts = NativeTexts(renderer.ViewGroup).ToList();
            // NativeViews walks each view before its children, so the teaser's title comes ahead
            // of the home tiles' labels.
            Assert.Equal("Open-air cinema returns", texts.First());
            Assert.Contains("News", texts);
            Assert.Contains("Sport", texts);
        }

        /// <summary>
        /// Yields the logical children depth first, each before its own children. The element
        /// passed in is not included.
        /// </summary>
        static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var d in Descendants(child))
                {
                    yield return d;
                }
            }
        }

        static IEnumerable<string> NativeTexts(Android.Views.View view)
        {
            // Any view that is a TextView counts, including Android subclasses such as Button.
            return NativeViews(view).OfType<Android.Widget.TextView>().Select(text => text.Text);
        }

        /// <summary>The view and the views under it, each before its children.</summary>
        static IEnumerable<Android.Views.View> NativeViews(Android.Views.View view)
        {
            yield return view;
            if (view is Android.Views.ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in NativeViews(group.GetChildAt(i)))
                    {
                        yield return child;
                    }
                }
            }
        }

        [Fact]
        public void With_no_blog_configured_or_stored_the_app_asks_for_its_address()
        {
            // App.Config and AssetsRoot are static, so both are saved here and put back in finally
            // for the tests that follow.
            var config = App.Config;
            var assets = Android.App.Application.AssetsRoot;
            try
            {
                Android.App.Application.AssetsRoot = Path.Combine(_folder, "Assets");
                Directory.CreateDirectory(Android.App.Application.AssetsRoot);
                // The copied config.json loses the "de" entry naming the local blog, so
                // Config.Load below finds no blog address.
                File.WriteAllText(Path.Combine(Android.App.Application.AssetsRoot, "config.json"),
                    File.ReadAllText(Path.Combine(assets, "config.json")).Replace("\"de\": \"http://127.0.0.1:5070/\"", ""));
                App.Config = Config.Load();
                // With no stored blog URL, the app has to show ChangeUrlPage. An empty device
                // token lets the wait below see the start's GCM registration store a new one.
                new NewsApp.AppSettings().BackendUrl = null;
                new PushSettingsStorage().DeviceToken = string.Empty;

                // The start's GCM registration is answered on the main queue; it is taken while this config holds.
                Launch(shown: () => Xamarin.Forms.Application.Current?.MainPage is ChangeUrlPage && !string.IsNullOrEmpty(new PushSettingsStorage().DeviceToken));
            }
            finally
            {
                Android.App.Application.AssetsRoot = assets;
                App.Config = config;
            }
        }

        [Fact]
        public void A_link_to_an_article_opens_it_once_the_app_has_loaded()
        {
            Launch(new Intent(Intent.ActionView, Android.Net.Uri.Parse("news://open?article=102&category=1")),
                () => TopViewModel() is ArticleInformationAsyncViewModel a && a.Title == "Library opens on Sundays");
        }

        [Fact]
        public void A_logged_in_users_article_page_has_no_login_in_its_base_url()
        {
            Launch(new Intent(Intent.ActionView, Android.Net.Uri.Parse("news://open?article=102&category=1")),
                () => TopViewModel() is ArticleInformationAsyncViewModel a && a.Title == "Library opens on Sundays");
            // The login is set only after the article is open, so it affects the renderer created
            // below. It is reset in finally because these fields are static.
            App.userLogin = "anna";
            App.userPassword = "secret";
            try
            {
                var article = Descendants(((NavigationPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage).OfType<ArticleView>().Single();
                var renderer = Platform.CreateRenderer(article);
                Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10));

                var content = NativeViews(renderer.ViewGroup).OfType<Android.Webkit.WebView>().First();
                // The address the article's WebView holds must be the config's blog URL exactly,
                // with no user name or password added to it.
                Assert.Equal(App.Config.Url, content.Url);
            }
            finally
            {
                App.userLogin = App.userPassword = null;
            }
        }

        [Theory]
        [InlineData("http://127.0.0.1:{0}/draravia/", null)]
        [InlineData("blog.draravia.localhost/", "https://blog.draravia.localhost/")]
        public void A_link_switches_the_app_only_to_a_blog_on_a_draravia_domain(string address, string server)
        {
            address = string.Format(address, new System.Uri(_backend.BaseUrl).Port);
            Launch(new Intent(Intent.ActionView, Android.Net.Uri.Parse("news://open?url=" + Uri.EscapeDataString(address))),
                () => Xamarin.Forms.Application.Current is App);

            Assert.Equal(server ?? _backend.BaseUrl, App.Api.Server);
        }

        [Fact]
        public void A_GCM_token_registers_the_blog_the_device_and_the_subscribed_categories_at_the_hub()
        {
            Launch();
            var hub = new TestHub();
            // PlatformSpecificPush's private static Hub field is replaced through reflection, so
            // its register and unregister calls land in TestHub.
            typeof(PlatformSpecificPush).GetField("Hub", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, hub);
            App.Storage.PushSettings.SubscribedCategories = new List<int> { 3, 7 };
            PushManager.DeviceToken = "token-1";
            var cookies = DependencyService.Get<ICookiesService>();
            cookies.CookieName = cookies.CookieValues = cookies.Login = cookies.Password = null;

            // The new token "token-2" replaces "token-1" set above. The registration is expected
            // to unregister the old token and register the new one once.
            Register(new KeyValuePair<string, string>("registration_id", "token-2"));
            Until(() => hub.Registered.Count == 1);

            var url = App.Config.Url.Replace('/', '#').TrimEnd('#');
            // The device tag is the MD5 of the token's ASCII bytes, each byte written in decimal
            // with no padding or separator. For example, bytes 7 and 200 give "7200".
            var id = string.Concat(MD5.HashData(Encoding.ASCII.GetBytes("token-2")).Select(b => b.ToString()));
            Assert.Equal("token-2", hub.Registered[0].Token);
            // The tags come in this order: blog, device, "v" plus the app version, "A", then the
            // subscribed categories 3 and 7 in list order.
            Assert.Equal(new[] { url, id, "v" + App.DeviceAppInfo.AppVersion, "A", "3", "7" }, hub.Registered[0].Tags);
            Assert.Equal(new[] { "token-1" }, hub.Unregistered);

            // A failed registration keeps the token and registers nothing.
            Register(new KeyValuePair<string, string>("error", "SERVICE_NOT_AVAILABLE"));
            // A failed registration changes nothing that Until could wait for, so the main queue
            // is simply run for a while before checking.
            Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(2));
            Assert.Equal("token-2", PushManager.DeviceToken);
            Assert.Single(hub.Registered);
        }

        /// <summary>
        /// Hands a GCM REGISTRATION intent carrying one extra straight to the receiver, the way the
        /// GCM service would deliver one.
        /// </summary>
        static void Register(KeyValuePair<string, string> extra)
        {
            var registration = new Intent("com.google.android.c2dm.intent.REGISTRATION");
            registration.PutExtra(extra.Key, extra.Value);
            new GcmBroadcastReceiver().OnReceive(Android.App.Application.Context, registration);
        }

        /// <summary>The notification hub's calls, as PlatformSpecificPush makes them.</summary>
        sealed class TestHub : NotificationHub
        {
            public readonly List<(string Token, string[] Tags)> Registered = new List<(string, string[])>();
            public readonly List<string> Unregistered = new List<string>();

            /// <summary>
            /// Register and UnregisterAll are overridden below, so those calls are recorded here
            /// and never reach the base hub.
            /// </summary>
            public TestHub() : base("newsapp", "Endpoint=sb://127.0.0.1/", Android.App.Application.Context) { }

            public override Registration Register(string p0, params string[] p1)
            {
                lock (Registered) Registered.Add((p0, p1));
                // Returns null, since the test reads the recorded calls rather than a
                // Registration.
                return null;
            }

            public override void UnregisterAll(string p0)
            {
                lock (Unregistered) Unregistered.Add(p0);
            }
        }
    }
}
