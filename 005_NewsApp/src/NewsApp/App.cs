/*
 * Starts and drives the Xamarin.Forms application. The constructor registers services and fills
 * shared static state such as Storage and Api. With no stored backend URL it shows the URL-change
 * screen; otherwise it builds an Api for the stored URL, or for an accepted link URL, and starts
 * loading. Each load goes through a ReadyToStartAccumulator, which calls Run with settings,
 * backend settings and categories on success, or a failure callback. Run builds the
 * InformationPage inside a NavigationPage and wires ApplicationNavigation events. Those events,
 * the login presenter, MessagingCenter messages and the lifecycle overrides route back into
 * LoadDataAndRun, ChangeUrlRun, ReloadData or Resume.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NewsApp.Resources;
using NewsApp.Services;
using Xamarin.Forms;
using NewsApp.Navigation;

namespace NewsApp
{
    public partial class App : Application
    {
        static readonly ILogger _logger = LogFactory.Create (typeof(App));
        ApplicationNavigation _navigation;
        /// <summary>
        /// Set true in OnStart and OnResume and false in OnSleep, so it tells whether the app is in
        /// the foreground.
        /// </summary>
        public static bool ApplicationIsActive = false;

        /// <summary>
        /// Loaded by the static initializer before the first constructor runs; the constructor may
        /// later overwrite Url with the stored backend URL.
        /// </summary>
        public static Config Config = Config.Load();

        private Page _rootPage;
        private InformationPage _page;

        /// <summary>
        /// Holds the settings last passed to Run. Run compares against it before merging menus, and
        /// OnUrlChangeCanceled treats null as "nothing loaded yet".
        /// </summary>
        public static Settings _settings;
        BackendSettings _backendSettings;
        public static Categories _categories;

        /// <summary>
        /// Replaced on every load, resume and reload, so it always refers to the most recent
        /// request.
        /// </summary>
        ReadyToStartAccumulator _prerequisites; 

        readonly ILoginPresenter _presenter;

        public event Action<ISupportedOrientation> PageChanging = (page) => {};
        public event Action Loaded = () => {};
        public event Action OnClearCache = () => {};

        public App (string newUri)
        {
            // The shared services are registered here so that DependencyService.Get finds them.
            DependencyService.Register<IArticleService, ArticleService> ();
            DependencyService.Register<IContentService, ContentService> ();
            DependencyService.Register<IEventService, EventService> ();

            // The presenter is fetched for every start, but its events are only subscribed in the
            // branch that has a backend URL.
            _presenter = DependencyService.Get<ILoginPresenter> ();

            Storage = new Storage ();
            Reachability = CreatReachabilityService ();
            Countly = CreateCountly ();
            AppIndex = CreateAppIndexingService ();
            DeviceAppInfo = DependencyService.Get<IDeviceAppInfoProvider>().GetInfo();

            // Generated only when missing and then persisted, so the same id survives later
            // starts.
            if (string.IsNullOrEmpty(Storage.AppSettings.Uuid)) {
                Storage.AppSettings.Uuid = DependencyService.Get<IUuidGenerator> ().New ();
            }

            // The configured URL only seeds an empty stored value; a URL chosen later on the
            // URL-change page is not overwritten.
            if (!string.IsNullOrEmpty(Config.Url) && string.IsNullOrEmpty(Storage.AppSettings.BackendUrl)) {
                Storage.AppSettings.BackendUrl = Config.Url;
            }

            _iTunesIDForAppDelegate = Config.TunesID;
            _branchIsActiveForAppDelegate = Config.BranchIsActive;
            _branchKeyForAppDelegate = Config.BranchKey;

            // Without a backend URL no Api is created here, and the user must pick a server first.
            if (string.IsNullOrEmpty (Storage.AppSettings.BackendUrl)) {
                ChangeUrlRun ();
            } 
            else {
                // A link URL is used only when GetApiUrlFromSchemeUrl accepts it. The cache is
                // then cleared because cached data belongs to the previous server.
                var changedUrl = GetApiUrlFromSchemeUrl (newUri);
                if (changedUrl != null) {
                    ClearCache ();
                } 
                else {
                    Config.Url = Storage.AppSettings.BackendUrl;
                    changedUrl = Storage.AppSettings.BackendUrl;
                }
                Api = CreateApi (changedUrl);
                LoadDataAndRun ();

                _presenter.BaseUrl = changedUrl;

                _presenter.OnShowLoginPageRequested += (object sender, Page page) => {
                    MainPage = page;                 
                    DoLogin ();
                };
                // The lambda captures changedUrl, so after login the Api is rebuilt against the
                // same server before loading again.
                _presenter.OnShowMainPageRequested += (object sender, EventArgs e) => {
                    Api = CreateApi(changedUrl);
                    LoadDataAndRun ();
                };            
                _presenter.OnShowCategoryLoginPageRequested += (object sender, Page page) => {
                    MainPage = page;                 
                };
                // Relies on Run having already set _rootPage and _page, since it casts
                // _page.ViewModel to StartScreenInformationViewModel.
                _presenter.OnShowPageRequested += async (object sender, bool e) => {
                    MainPage = _rootPage;
                    await ((StartScreenInformationViewModel)_page.ViewModel).LoadData(true);
                };

                // Both subscriptions accept the message from any sender. The second one also wipes
                // the cache folder before reloading.
                MessagingCenter.Subscribe<object> (this, "ReloadInformation", (sender) => {
                    LoadDataAndRun ();                                
                });

                MessagingCenter.Subscribe<object> (this, "DeleteCacheAndReloadInformation", (sender) => {
                    ClearCache ();
                    LoadDataAndRun ();                                
                });
            }
        }            

        internal static Api Api {
            get;
            set;
        }

        public static Storage Storage {
            get;
            set;
        }

        public static Countly Countly {
            get;
            set;
        }

        public static string userLogin {
            get;
            set;
        }

        public static string userPassword {
            get;
            set;
        }

        public static string categoryLoginPassword {
            get;
            set;
        }

        public static IReachabilityService Reachability {
            get;
            set;
        }

        public static IAppIndexingService AppIndex {
            get;
            set;
        }

        public static DeviceAppInfo DeviceAppInfo {
            get;
            set;
        }

        /// <summary>
        /// True when the stored URL differs from Config.Url; after the constructor copies the
        /// stored URL into Config.Url, it is false until either changes.
        /// </summary>
        public static bool BackendUrlChanged {
            get { return Storage.AppSettings.BackendUrl != Config.Url; }
        }

        int _iTunesIDForAppDelegate;
        public int iTunesIDForAppDelegate {
            get {
                return _iTunesIDForAppDelegate;
            }
        }

        bool _branchIsActiveForAppDelegate;
        public bool branchIsActiveForAppDelegate {
            get {
                return _branchIsActiveForAppDelegate;
            }
        }

        string _branchKeyForAppDelegate;
        public string branchKeyForAppDelegate {
            get {
                return _branchKeyForAppDelegate;
            }
        }
           

        /// <summary>
        /// Returns early when the current Api already targets newUrl. A URL that
        /// GetApiUrlFromSchemeUrl rejects is ignored, leaving the current Api and pages in place.
        /// </summary>
        public async void ReloadWithNewUrl(string newUrl) {
            if(Api != null && Api.Server == newUrl) {
                return;
            }

            var changedUrl = GetApiUrlFromSchemeUrl (newUrl);
            if (changedUrl != null) {
                ClearCache ();
                Api = CreateApi (changedUrl);
                await LoadDataAndRun ();
            }
        }            

        /// <summary>
        /// Deletes the whole cache folder, then raises OnClearCache so subscribers can drop
        /// in-memory copies, and finally clears link data.
        /// </summary>
        private void ClearCache() {
            _logger.In ();

            var ios = DependencyService.Get<IIOService> ();
            var path = ios.GetCacheFolder ();
            ios.DeleteFolder (path);
            OnClearCache ();
            ClearBranchData ();

            _logger.Out ();
        }

        /// <summary>
        /// Shows StartPage while the accumulator fetches everything; the returned task lets callers
        /// await the fetch.
        /// </summary>
        private Task LoadDataAndRun() {
            MainPage = new StartPage ();            

            _prerequisites = new ReadyToStartAccumulator (Run, OnFail);
            return _prerequisites.GetAll(Api, false, Config.AppId);        
        }

        /// <summary>
        /// After the user dismisses the alert, loading restarts, so a persistent failure keeps
        /// alerting and retrying until a load succeeds.
        /// </summary>
        async void OnFail(string message) {
            await MainPage.DisplayAlert ("Tip", message + Environment.NewLine + "Please check your connection to the internet and try again.", "Try again");
            await LoadDataAndRun ();
        }

        /// <summary>
        /// Called after OnResume fetches settings. When the colors differ (outside the preview
        /// app), the page tree is rebuilt via Run with _page cleared. Otherwise only the visible
        /// InformationPage is refreshed.
        /// </summary>
        void Resume(Settings settings, BackendSettings backendSettings, Categories categories)
        {
            if (!Config.IsPreviewApp && ApplicationColors.NewColors(settings.Colors)) {
                _page = null;
                Run (settings, _backendSettings, _categories);
            } 
            else {
                // Login pages, the start page and the URL page are not NavigationPages, so nothing
                // is refreshed while they are shown.
                var navigationPage = MainPage as NavigationPage;
                if(null == navigationPage) {
                    return;            
                }

                var informationPage  = navigationPage.CurrentPage as InformationPage;
                if(null == informationPage) {
                    return;
                }

                var model = informationPage.ViewModel;
                if(null == model) {
                    return;
                }
                model.RefreshCommand.Execute(null);
            }
        }

        async void Run(Settings settings, BackendSettings backendSettings, Categories categories)
        {
            // The menu is only merged when a new settings object arrives. Re-running with the
            // stored object, as on cancel, therefore does not append the backend menu twice.
            if (backendSettings != null && backendSettings.Menu != null && _settings != settings) {
                settings.Menu.AddRange (backendSettings.Menu);
            }

            SaveAdMobSettings (backendSettings);

            // Numeric flags become booleans: 0 gives false, and any positive value such as 2 gives
            // true.
            App.Storage.AppSettings.CommentsEnabled = settings.Comments > 0;
            App.Storage.AppSettings.ShowRelatedPosts = settings.Related > 0;

            // Stored before the Init calls so later reloads and a canceled URL change can reuse
            // the same data.
            _settings = settings;
            _backendSettings = backendSettings;
            _categories = categories;

            ApplicationColors.Init (settings.Colors);
            ApplicationLanguage.Init (settings.LangArray);
            ApplicationSettings.Init (settings);
            if (!string.IsNullOrEmpty (settings.GATrackId)) {
                DependencyService.Get<IGoogleAnalyticsService> ().Setup (settings.GATrackId);
            }

            if (_settings != null) {
                AppIndex.Create ();

                _page = new InformationPage (true);
                _rootPage = new NavigationPage (_page);
                MainPage = _rootPage;

                // Detaches the previous navigation object so it no longer calls into App once a
                // new one replaces it.
                if(_navigation != null) {
                    _navigation.PageChanging -= OnPageChanging;
                    _navigation.ChangeUrlNavigated -= OnChangeUrlNavigated;
                    _navigation.ReloadDataNavigated -= OnReloadDataNavigated;
                }

                _navigation = new ApplicationNavigation (((NavigationPage)_rootPage).Navigation);
                _navigation.PageChanging += OnPageChanging;
                _navigation.ChangeUrlNavigated += OnChangeUrlNavigated;
                _navigation.ReloadDataNavigated += OnReloadDataNavigated;

                var informationViewModel = new StartScreenInformationViewModel (settings, categories, _page, _navigation);
                _page.ViewModel = informationViewModel;

                // Push categories are subscribed only on the first start. The flag is cleared even
                // when no categories were loaded, so later runs skip this step.
                if (_categories != null && Storage.AppSettings.IsFirstStart) {
                    PushManager.SubscribeToCategories (_categories.Items.Select (c => c.Id).ToList ());
                }

                Storage.AppSettings.IsFirstStart = false;

                // On Android the reachability warning waits 500 ms after the new MainPage is set.
                if (Device.OS == TargetPlatform.Android) {
                    await Task.Delay (500);
                }

                Reachability.CheckAndWarn (); 
            } 
            else if (_page != null) {
                await ((StartScreenInformationViewModel)_page.ViewModel).LoadData (true);            
            }

            // Raised at the end of every Run, whether the pages were rebuilt or only reloaded.
            Loaded ();
        }

        /// <summary>
        /// Copies ad options into stored settings, with numeric flags greater than zero treated as
        /// true. Ids are only overwritten when a value is supplied, so an empty id keeps the
        /// previous one.
        /// </summary>
        void SaveAdMobSettings(BackendSettings backendSettings) {
            if (backendSettings == null || backendSettings.Options == null) {
                return;
            }
            var settings = backendSettings.Options.AdMobOptions;
            if (settings == null) {
                return;            
            }
            Storage.AppSettings.AdMob.IsActive = settings.Active > 0;
            Storage.AppSettings.AdMob.UseInterstitial = settings.Interstitial > 0;
            Storage.AppSettings.AdMob.InterstitialInterval = settings.InterstitialInterval;
            Storage.AppSettings.AdMob.UseBanner = settings.Banner > 0;
            if (!string.IsNullOrEmpty (settings.BannerId)) {
                Storage.AppSettings.AdMob.BannerId = settings.BannerId;
            }
            if (!string.IsNullOrWhiteSpace (settings.InterstitialId)) {
                Storage.AppSettings.AdMob.InterstitialId = settings.InterstitialId;
            }
        }

        void OnPageChanging (ISupportedOrientation page)
        {
            PageChanging (page);
        }

        string GetApiUrlFromSchemeUrl(string externalUrl) {
            string result = externalUrl;
            if(!string.IsNullOrEmpty(externalUrl))
            {
				if (!result.Contains ("http://") && !result.Contains ("https://"))
				{
					result = "https://" + result;
				}
                // Only a server whose domain is named yna, yba or draravia (as blog.draravia.com) is taken, not
                // any address that merely contains one of the names.
                var host = Uri.TryCreate (result, UriKind.Absolute, out var uri) ? uri.Host.Split ('.') : new string[0];
                // Only the second-to-last host label is checked. "news.yba.net" gives labels news,
                // yba, net and is accepted, while "x.yna.co.uk" yields "co" and is rejected. A
                // single-label host fails the length check.
                if (host.Length > 1 && new[] { "yna", "yba", "draravia" }.Contains (host[host.Length - 2]))
                {
                    return result;
                }
            }
            return null;
        }

        protected override void OnStart()
        {
            base.OnStart ();
            Countly.OnStart();            
            ApplicationIsActive = true;
        }            

        /// <summary>
        /// Nothing is refetched before an Api exists or while a login page is shown; otherwise only
        /// settings are fetched, and Resume handles the result.
        /// </summary>
        protected async override void OnResume()
        {            		
            base.OnResume();            
            ApplicationIsActive = true;   
            Countly.OnStart();            
            if(Api != null && !(MainPage is LoginPage || MainPage is PasswordLoginPage)) {

                _prerequisites = new ReadyToStartAccumulator(Resume, OnFail);
                await _prerequisites.GetSettings(Api, false);
            }
        }

        protected override void OnSleep()
        {
            base.OnSleep ();
            ApplicationIsActive = false;                    
            Countly.OnStop();
            // Tells any playing video to stop when the app goes to the background.
            MessagingCenter.Send<object>(this, "StopPlayVideoEvent");
        }            
            
        /// <summary>
        /// The view model starts from the stored URL. Its handlers are removed in
        /// OnUrlChangeCompleted, and in OnUrlChangeCanceled once data exists.
        /// </summary>
        void ChangeUrlRun() {
            var scanningService = DependencyService.Get<IQrCodeScanningService>();

            var viewModel = new ChangeUrlViewModel(scanningService, Storage.AppSettings.BackendUrl);
            viewModel.Canceled += OnUrlChangeCanceled;
            viewModel.Completed += OnUrlChangeCompleted;

            var page = new ChangeUrlPage ();
            page.BindingContext = viewModel;
            MainPage = page;
        }

        void OnChangeUrlNavigated (){
            ChangeUrlRun ();
        }

        /// <summary>
        /// When the chosen URL equals the stored one, the data already held is reused instead of
        /// the freshly passed objects.
        /// </summary>
        void OnUrlChangeCompleted (ChangeUrlViewModel viewModel, string url, Settings settings, BackendSettings backendSettings, Categories categories) {
            viewModel.Canceled -= OnUrlChangeCanceled;
            viewModel.Completed -= OnUrlChangeCompleted;

            if (url == Storage.AppSettings.BackendUrl) {
                settings = _settings;
                backendSettings = _backendSettings;
                categories = _categories;
            }
            // Drops the old navigation so Run creates a fresh one for the new page tree.
            if (_rootPage != null) {
                _navigation.PageChanging -= OnPageChanging;
                _navigation.ChangeUrlNavigated -= OnChangeUrlNavigated;

                _navigation = null;
                _rootPage = null;
            }

            // Cache, favorites and push subscriptions all belong to the previous server, so they
            // are reset before switching.
            ClearCache ();
            Storage.Favorites.Clear ();

            Storage.AppSettings.BackendUrl = url;
            PushManager.UnsubscribeFromAll ();
            Api = CreateApi (url);

            _page = null;
            Run (settings, backendSettings, categories);
        }

        /// <summary>
        /// With no data loaded yet there is nothing to go back to: the URL page stays and its
        /// handlers remain attached for a later completion.
        /// </summary>
        void OnUrlChangeCanceled(ChangeUrlViewModel viewModel) {
            if (_settings == null) {
                return;
            }
            viewModel.Canceled -= OnUrlChangeCanceled;
            viewModel.Completed -= OnUrlChangeCompleted;

            _page = null;
            Run (_settings, _backendSettings, _categories);
        }

        void OnReloadDataNavigated() {
            ReloadData ();
        }

        /// <summary>
        /// Unlike LoadDataAndRun, a failure retries silently by calling ReloadData again, and
        /// GetAll is called with true instead of false. Task.Run followed by
        /// BeginInvokeOnMainThread defers the request to a later pass of the main thread.
        /// </summary>
        void ReloadData() {
            _page = null;
            Task.Run (() => {
                Device.BeginInvokeOnMainThread (() => {
                    _prerequisites = new ReadyToStartAccumulator (Run, error => ReloadData ());
                    _prerequisites.GetAll(Api, true, Config.AppId);
                });            
            });
        }            

        /// <summary>
        /// Each call builds a new Api from the registered HTTP and IO services; callers assign it
        /// to App.Api themselves.
        /// </summary>
        internal static Api CreateApi(string apiUrl) {
            var httpClient = DependencyService.Get<IHttpClient>();
            var ioService = DependencyService.Get<IIOService>();

            var api = new Api (apiUrl, ioService, httpClient);
            return api;
        }

        Countly CreateCountly() 
        {
            var httpClient = DependencyService.Get<IHttpClient>();
            var deviceInfoProvider = DependencyService.Get<IDeviceAppInfoProvider>();
            var countly = new Countly(httpClient, deviceInfoProvider);            
            return countly;
        }

        static IReachabilityService CreatReachabilityService() 
        {
            var reachabilityService = DependencyService.Get<IReachabilityService>();
            return reachabilityService;
        }            

        static IAppIndexingService CreateAppIndexingService() 
        {
            var indexingService = DependencyService.Get<IAppIndexingService>();
            return indexingService;
        }

    }
}
