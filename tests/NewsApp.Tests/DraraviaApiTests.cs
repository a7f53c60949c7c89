using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DraraviaBackend;
using Xamarin.Forms;
using Xunit;

// App keeps its platform services, config and storage in statics, so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewsApp.Tests
{
    /// <summary>
    /// xUnit builds DraraviaFixture once for every class in this collection and disposes it after
    /// the last one.
    /// </summary>
    [CollectionDefinition("Draravia")]
    public class DraraviaCollection : ICollectionFixture<DraraviaFixture>
    {
    }

    /// <summary>
    /// Starts the blog backend stand-in on 127.0.0.1 and runs Xamarin.Forms with the Android head's
    /// platform services, as the head's Forms.Init finds them.
    /// </summary>
    public sealed class DraraviaFixture : IDisposable
    {
        /// <summary>
        /// The menu entry with id -99 is expected to be absent from the parsed menu, which keeps
        /// three types. Post 102 has the later timestamp, so it comes first in the recent list.
        /// "color-navbar", "banner-id" and "lang_array" are the values the start-data test reads
        /// back.
        /// </summary>
        public const string Data = @"{
 ""appId"": 1,
 ""settings"": { ""logoUrl"": ""http://127.0.0.1/logo.png"",
   ""menu"": [ { ""id"": -99, ""type"": ""cat"", ""title"": ""Hidden"" }, { ""id"": 1, ""type"": ""cat"", ""title"": ""News"", ""item_id"": 1 },
     { ""id"": -2, ""type"": ""pushCenter"", ""title"": ""Pushes"" }, { ""id"": 5, ""type"": ""fb"", ""title"": ""Facebook"" } ],
   ""lang_array"": { ""Today"": ""Heute"" },
   ""color-01"": ""#1E73BE"", ""color-02"": ""#F5F5F5"", ""color-navbar"": ""#102030"", ""color-menu"": ""#222222"",
   ""color-text"": ""#333333"", ""color-headline"": ""#111111"", ""color-subheadline"": ""#777777"",
   ""homescreentype"": 1, ""theme"": 1, ""comments"": 1, ""related"": 1 },
 ""backend"": { ""options"": { ""active"": 1, ""admob"": { ""active"": 1, ""banner"": 1, ""banner-id"": ""banner-7"" } }, ""menu"": [] },
 ""categories"": [ { ""id"": 1, ""parent_id"": 0, ""title"": ""News"", ""pos"": 1, ""type"": ""cat"", ""img"": """", ""showsubcategories"": 0, ""showoverviewposts"": 1 } ],
 ""posts"": [
  { ""id"": 101, ""cat_id"": 1, ""type"": ""article"", ""title"": ""Tram line approved"", ""content"": ""<p>a</p>"", ""timestamp"": 1796000000, ""comment_status"": ""open"" },
  { ""id"": 102, ""cat_id"": 1, ""type"": ""article"", ""title"": ""Library opens on Sundays"", ""content"": ""<p>b</p>"", ""timestamp"": 1796100000, ""comment_status"": ""open"" } ],
 ""comments"": []
}";

        /// <summary>
        /// Each fixture gets a unique temporary folder, so parallel or leftover runs do not share
        /// data files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "draravia-tests-" + Guid.NewGuid().ToString("N"));

        public BlogBackend Backend { get; }

        public DraraviaFixture()
        {
            Directory.CreateDirectory(Folder);
            var dataFile = Path.Combine(Folder, "blog.json");
            File.WriteAllText(dataFile, Data);
            Backend = BlogBackend.Start(dataFile);

            Head.Start();
            // An Application is created only when Forms.Init has left none.
            if (Application.Current == null)
            {
                Application.Current = new Application();
            }
            App.DeviceAppInfo = DependencyService.Get<IDeviceAppInfoProvider>().GetInfo();
            // App.Config is loaded once per process from the head's Assets/config.json; the blog is this backend.
            App.Config.Url = Backend.BaseUrl;
            // Both the blog URL and the app backend URL point at the same local backend.
            App.Config.AppBackendUrl = Backend.BaseUrl;
        }

        public void Dispose()
        {
            Backend.Dispose();
            // A failure to delete the folder is ignored, so cleanup cannot fail the run.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    [Collection("Draravia")]
    public class DraraviaApiTests
    {
        private readonly DraraviaFixture _fixture;

        public DraraviaApiTests(DraraviaFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public async Task StartDataIsReadFromTheEnvelopedAnswers()
        {
            Settings settings = null;
            BackendSettings backend = null;
            Categories categories = null;
            string failure = null;
            // The first callback receives settings, backend settings and categories on success;
            // the second receives a failure message.
            var start = new ReadyToStartAccumulator((s, b, c) => { settings = s; backend = b; categories = c; }, m => failure = m);

            await start.GetAll(App.CreateApi(_fixture.Backend.BaseUrl), true, 1);

            Assert.Null(failure);
            Assert.Equal("http://127.0.0.1/logo.png", settings.LogoUrl);
            Assert.Equal(HomeScreenType.RecentArticles, settings.HomeScreenType);
            Assert.Equal(Color.FromHex("#102030"), settings.Colors.Navbar);
            Assert.Equal("Heute", settings.LangArray["Today"]);
            // Only three menu types remain; the -99 entry of the data is dropped.
            Assert.Equal(new[] { ItemType.Category, ItemType.PushCenter, ItemType.FaceBook }, settings.Menu.Select(m => m.Type));
            Assert.Equal("banner-7", backend.Options.AdMobOptions.BannerId);
            Assert.Equal("News", categories.Items.Single().Title);
        }

        [Fact]
        public async Task AnErrorObjectReachesTheFailureCallback()
        {
            List<HomePresetItem> presets = null;
            Error error = null;
            // The presets callback is expected never to run, because the answer is an error
            // object.
            var request = new HomePresetsRequest(p => presets = p, e => error = e);

            await App.CreateApi(_fixture.Backend.BaseUrl).LoadFromNetwork(request);

            Assert.Null(presets);
            Assert.Equal(ErrorCode.NoHomepresets, error.Code);
            Assert.False(string.IsNullOrEmpty(error.Message));
        }

        [Fact]
        public async Task WithoutTheBlogSettingsTheStartFails()
        {
            Settings settings = null;
            string failure = null;
            var start = new ReadyToStartAccumulator((s, b, c) => settings = s, m => failure = m);

            // With no server answering, the failure callback runs and the success callback does
            // not.
            await start.GetAll(App.CreateApi("http://127.0.0.1:9/"), true, 1);

            Assert.Null(settings);
            Assert.NotNull(failure);
        }

        [Fact]
        public async Task ArticlesStayInTheCacheForTheNextStart()
        {
            List<ArticleInfo> loaded = null;
            // A load from cache and network also stores the answer in the cache under its request.
            await App.CreateApi(_fixture.Backend.BaseUrl).LoadFromCacheAndNetwork(new RecentArticlesRequest(20, 0, a => loaded = a));

            // The server is gone now; the cache keyed by the request still answers the first page.
            var offline = App.CreateApi("http://127.0.0.1:9/");
            List<ArticleInfo> cached = null;
            // The same page size and offset hit the cache; offset 20 has never been loaded, so its
            // lookup returns false.
            bool firstPage = offline.TryLoadFromCache(new RecentArticlesRequest(20, 0, a => cached = a));
            bool secondPage = offline.TryLoadFromCache(new RecentArticlesRequest(20, 20, a => { }));

            // Post 102 is newer, so it is listed first.
            Assert.Equal(new[] { 102, 101 }, loaded.Select(a => a.Id));
            Assert.True(firstPage);
            Assert.Equal(new[] { 102, 101 }, cached.Select(a => a.Id));
            Assert.False(secondPage);
        }

        [Fact]
        public async Task ACachedAnswerIsNotDeliveredTwice()
        {
            var api = App.CreateApi(_fixture.Backend.BaseUrl);
            // The first load fills the cache for the second one.
            await api.LoadFromCacheAndNetwork(new CategoriesRequest(c => { }, e => { }));

            int deliveries = 0;
            // The second load has both a cached and a network answer, yet the callback runs only
            // once.
            await api.LoadFromCacheAndNetwork(new CategoriesRequest(c => deliveries++, e => { }));

            Assert.Equal(1, deliveries);
        }

        [Fact]
        public async Task ACommentIsPostedAndReadBack()
        {
            var api = App.CreateApi(_fixture.Backend.BaseUrl);

            // The ampersand checks that the text survives the round trip unchanged.
            var response = await api.AddComment("Good news & more", "ann@example.org", "Ann", 102);
            var comments = await api.GetComments(102);

            Assert.Equal("ok", response.Status);
            // The data starts with no comments and only this test posts, so the post has exactly
            // one.
            var comment = comments.Items.Single();
            Assert.Equal("Ann", comment.Name);
            Assert.Equal("Good news & more", comment.Text);
        }

        [Fact]
        public void LoginPagesAndTheLoginErrorAreHandedToThePresenter()
        {
            var presenter = new RecordingLoginPresenter();
            // Replaced for the duration of the test; finally registers the head's presenter type
            // again.
            DependencyService.RegisterSingleton<ILoginPresenter>(presenter);

            try
            {
                // Error code 130, a credentials form, a password-protected link and the category
                // marker with an article id each return null and show a page. Shown records them
                // in the same order.
                Assert.Null(Api.FilterResponse("{\"error\":{\"error_code\":130,\"error_message\":\"login\"}}"));
                Assert.Null(Api.FilterResponse("<!DOCTYPE html><form name=credentials>"));
                Assert.Null(Api.FilterResponse("<!DOCTYPE html><a href=\"?password-protected=login\">"));
                Assert.Null(Api.FilterResponse("<!DOCTYPE html>[!!!NH-Category-Login!!!]", 101));
                // Without an article id the category marker is an ordinary page; other error codes pass on.
                Assert.Equal("<!DOCTYPE html>[!!!NH-Category-Login!!!]", Api.FilterResponse("<!DOCTYPE html>[!!!NH-Category-Login!!!]"));
                // An error object with another code is returned unchanged.
                Assert.Equal("{\"error\":{\"error_code\":36}}", Api.FilterResponse("{\"error\":{\"error_code\":36}}"));

                Assert.Equal(new[] { "login", "login", "password", "category 101" }, presenter.Shown);
            }
            finally
            {
                // The screens get the head's presenter again.
                DependencyService.Register<ILoginPresenter, NewsApp.Droid.LoginPresenter>();
            }
        }
    }

    /// <summary>
    /// Records which login page each call asks for, so that FilterResponse's choices can be checked
    /// in order.
    /// </summary>
    internal sealed class RecordingLoginPresenter : ILoginPresenter
    {
        public readonly List<string> Shown = new List<string>();

        /// <summary>
        /// The events start with empty handlers, so raising them never meets null.
        /// </summary>
        public event EventHandler<Page> OnShowLoginPageRequested = (s, e) => { };
        public event EventHandler<Page> OnShowCategoryLoginPageRequested = (s, e) => { };
        public event EventHandler OnShowMainPageRequested = (s, e) => { };
        public event EventHandler<bool> OnShowPageRequested = (s, e) => { };
        /// <summary>
        /// The base URL is accepted and ignored.
        /// </summary>
        public string BaseUrl { set { } }
        public void ShowOnePasswordAuthentificationPage() => Shown.Add("password");
        public void ShowLoginPasswordAuthentificationPage() => Shown.Add("login");
        public void ShowCategoryLoginPasswordAuthentificationPage(int articleID) => Shown.Add("category " + articleID);
    }

    /// <summary>
    /// Loads the Android head, as its launcher does, so that Forms.Init finds its [Dependency] services;
    /// the stand-in's app data (settings, cache) is kept in a folder of this test run.
    /// </summary>
    internal static class Head
    {
        /// <summary>
        /// A unique folder per process keeps this run's settings and cache apart from other runs.
        /// </summary>
        private static readonly string DataRoot = Path.Combine(Path.GetTempPath(), "newsapp-tests-" + Guid.NewGuid().ToString("N"));

        public static void Start()
        {
            // Set before Forms.Init, so the head's services use this folder from their start.
            Android.App.Application.DataRoot = DataRoot;
            Forms.Init(null, null, typeof(NewsApp.Droid.MainActivity).Assembly);
        }
    }
}
