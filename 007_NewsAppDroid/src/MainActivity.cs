/*
 * Hosts the Xamarin.Forms app as the launcher activity and routes incoming links and push data
 * into it. OnCreate parses the launching intent into fields and static push properties, builds the
 * App, optionally starts a Branch session and wires the App's events. When the App raises Loaded,
 * deepLinkOrPush consumes whichever pending link or push has priority. Later intents come in
 * through OnNewIntent and Branch results through InitSessionComplete; both refill the same fields
 * and call deepLinkOrPush again. The activity also lays native overlays (chat launcher,
 * onboarding, tooltip) over the Forms content and runs a stored-credential login that can trigger
 * a cache reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using BranchXamarinSDK;
using IO.Intercom.Android.Sdk;
using IO.Intercom.Android.Sdk.Identity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NewsApp.Droid.Extensions;
using NewsApp.Models;
using NewsApp.Models.Requests;
using NewsApp.Resources;
using NewsApp.ViewModels.Start;
using UniversalImageLoader.Core;
using UniversalImageLoader.Core.Download;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Size = Xamarin.Forms.Size;
using Debug = System.Diagnostics.Debug;

using Xamarin.Auth;

namespace NewsApp.Droid
{

    /// <summary>
    /// SingleTop means a link opened while this activity is on top is delivered to OnNewIntent
    /// instead of creating a second instance. The three intent filters make https, http and
    /// custom-scheme view links open this activity.
    /// </summary>
    [Activity(Label = "LiveNews", Icon = "@mipmap/ic_launcher", Theme = "@style/Theme.Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, LaunchMode=LaunchMode.SingleTop)]
    [IntentFilter(new[] { Intent.ActionView },
	              Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
	              DataScheme = "https",
	              DataHost = "news.example")
    ]    
    [IntentFilter(new[] { Intent.ActionView },
                      Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
                      DataScheme = "http",
                      DataHost = "news.example")
    ]
    [IntentFilter(new[] { Intent.ActionView }, 
                    Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, 
                    DataScheme = "news",
                    DataHost = "open")
    ]
	public class MainActivity : FormsApplicationActivity, IBranchSessionInterface
    {
        // Copied from the App in OnCreate; only when true is the Branch SDK initialised, so
        // InitSessionComplete never fires otherwise.
        private bool _branchIsActive = false;
        // Set by InitSessionComplete when a user hash arrives; deepLinkOrPush handles it once and
        // resets it to false.
        private bool _branchUserLink = false;                        
        // Public and cleared to an empty string by the App's ClearBranchData event; it seeds new
        // profiles and decides the onboarding variant.
        public string _branchUserHash = null;
        // Path or URL from a Branch session; consumed and nulled by deepLinkOrPush before
        // navigation.
        private string _branch_deeplink;        
        // True while onboarding or a tooltip is shown; it is public so other code can read it.
        public bool onboardingVisible = false;
        private Android.Views.View onboardingView = null;
        private Android.Views.View toolTip = null;
        // Created at most once by addChatLauncher; the null check there keeps repeated calls from
        // stacking launchers.
        public Android.Views.View chat_fab_View = null;

		// Replaced on each DoLogin attempt with valid credentials and completed with true on every
		// outcome.
		TaskCompletionSource<bool> _taskSource;

		// The order matters: intent data is parsed before the App is constructed because the App
		// receives _newUri, and the Forms platform is initialised before the App is created.
		protected override void OnCreate(Bundle bundle)
		{
            Log.Info("MainActivity", "OnCreate");
			base.OnCreate(bundle);

			//ImageLoading
            //										   create default options which will be used for every
			//										   displayImage(...) call if no options will be passed to this method
			DisplayImageOptions options = new DisplayImageOptions.Builder ()
				.CacheInMemory (false)
                .CacheOnDisk (true)
                .Build ();
			//										   Get singleton instance of ImageLoader
			//													   Initialize ImageLoader with configuration.
			ImageLoaderConfiguration config = new ImageLoaderConfiguration.Builder(ApplicationContext)
				.DefaultDisplayImageOptions(options)
                .ImageDownloader(new CustomImageDownloader(this))
				.Build();

			// Memory caching is off and disk caching on, so images are read from disk instead of
			// being held in RAM.
			UniversalImageLoader.Core.ImageLoader.Instance.Init (config); 

            // Fills _newUri, _deeplink and the static push properties from the launching intent;
            // nothing acts on them until the App's Loaded event.
            parseIntentData(); // <<-- Parse Branch Data & Push Data
			
			LogFactory.FactoryImpl = new AndroidLoggerFactory ();

			RequestedOrientation = ScreenOrientation.Portrait;

			Forms.Init(this, bundle);
            MapsInitializer.Initialize(this); 

            // GetDisplaySize returns dp; on API 17+ it uses the real metrics, which include system
            // bars.
            Size size = GetDisplaySize();
            int statusBarHeight = GetStatusBarHeight();
            // The status bar height is in pixels, so it is divided by density before being
            // subtracted from the dp height. Example: height 640 dp, bar 72 px, density 3 gives
            // 640 − 24 = 616 dp.
            NewsApp.Resources.PlatformSpecific.Init(size.Width, (size.Height - (double)statusBarHeight / Resources.DisplayMetrics.Density), 1);

            App app = new App(_newUri);
            this._branchIsActive = app.branchIsActiveForAppDelegate;
            // Branch is started only when the App reports it active; its callbacks end in
            // InitSessionComplete or SessionRequestError.
            if(_branchIsActive == true){
                Log.Info("MainActivity", "_branchIsActive");
                this.initBranch(app);
            }
            // Lets each page choose between sensor rotation and portrait through OnPageChanging.
            app.PageChanging += OnPageChanging;
			LoadApplication(app);
			
			//Push Stuff
			PlatformSpecificPush.RegisterWithGcm();
		    
		    // Both hooks show the exception text in a dialog, using the Forms context as the
		    // dialog's owner.
		    AppDomain.CurrentDomain.UnhandledException += (s,e) => 
            {
		    	AlertDialog.Builder builder = new AlertDialog.Builder (Xamarin.Forms.Forms.Context);
                builder.SetTitle ("ERROR");
                if(e.ExceptionObject != null){
                    builder.SetMessage (e.ExceptionObject.ToString());
                }
                else{
                    builder.SetMessage ("unknown exception object");
                }
		        
		        builder.Create ().Show ();
		    };
		    AndroidEnvironment.UnhandledExceptionRaiser += (s,e) => 
            {
		    	AlertDialog.Builder builder = new AlertDialog.Builder (Xamarin.Forms.Forms.Context);
                builder.SetTitle ("ERROR");
		        if(e.Exception != null){
                    builder.SetMessage (e.Exception.ToString());
                }
                else{
                    builder.SetMessage ("unknown exception");
                }
		        
		        builder.Create ().Show ();
		        // Leaving Handled false lets the runtime continue its normal handling after the
		        // dialog is requested.
		        e.Handled=false;
		    };

			// Runs once the Forms app reports it is loaded, so navigation in deepLinkOrPush has a
			// MainPage to work with.
			app.Loaded += () =>
            {
                Android.Util.Log.Info("MainActivity", "app.Loaded");

			    var task = UpdateManager.RunUpdateIfNeccessary(this);

                // Pending data parsed in OnCreate is consumed here, after the UI exists.
                deepLinkOrPush();
                
                
                // BEGIN RATING
                var lastTimeStamp = App.Storage.LastTimeStampForRatingAlert;
                // The rating prompt compares whole Unix seconds; the first run only stores the
                // current time.
                var currentTimeStamp = Convert.ToInt32(DateUtils.ToUnixTimestamp(DateTime.Now));
                if(lastTimeStamp == 0){
                    App.Storage.LastTimeStampForRatingAlert = currentTimeStamp;
                }
                else{
                    // 604800 is 7 × 24 × 3600 seconds, one week. Example: stored 1,000,000, now
                    // 1,605,000 gives 605,000 > 604,800, so the dialog shows unless the user opted
                    // out or no store link is configured.
                    if((currentTimeStamp - lastTimeStamp) > 604800  && !App.Storage.notAskForRating && !String.IsNullOrEmpty(App.Config.PlayStoreLink)){
                        var builder = new AlertDialog.Builder(this);
                        builder.SetTitle(ApplicationLanguage.Rate_App);
                        builder.SetMessage(ApplicationLanguage.Rate_App_Text);
                        builder.SetPositiveButton(ApplicationLanguage.Rate_App_Yes, (senderAlert, args) =>
                        {
                            // Accepting stops future prompts and opens the store link in whatever
                            // app handles the URI.
                            App.Storage.notAskForRating = true;
                            var uri = Android.Net.Uri.Parse(App.Config.PlayStoreLink);
                            
                            var intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);	
                        });
                        builder.SetNeutralButton(ApplicationLanguage.Rate_App_Later, (senderAlert, args) =>
                        {
                            // "Later" restarts the one-week wait from the moment this dialog was
                            // built.
                            App.Storage.LastTimeStampForRatingAlert = currentTimeStamp;
                        });
                        builder.SetNegativeButton(ApplicationLanguage.Rate_App_No, (senderAlert, args) =>
                        {
                            App.Storage.notAskForRating = true;
                        });
                        Dialog dialog = builder.Create();
                        dialog.Show();
                    }    
                }
                // END RATING
                
                if((App.Config.Chat_IsActive == true) &&
                    (ApplicationSettings.ChatIsActive == true)){
                        Intercom.Initialize(this.Application, App.Config.IntercomAppApiKey_Android, App.Config.IntercomAppId);
                        intercomChat();    
                }
                
            };
			
			
			// Restores credentials from the login store into App before logging in; OnStop clears
			// the in-memory copies, so they are re-read here.
			app.DoLogin += () =>
            {
				if (DependencyService.Get<ILoginStoreService>().LoginExists())
                {
					App.userLogin = DependencyService.Get<ILoginStoreService>().GetUserName();
					App.userPassword = DependencyService.Get<ILoginStoreService>().GetPassword();
                    DoLogin();
                }
            };
			
			// The mask cache is emptied at start and again whenever the App raises OnClearCache.
			MaskLoader.Instance.Clear();

			app.OnClearCache += () =>
            {
				MaskLoader.Instance.Clear();
            };

            app.ClearBranchData += () =>
            {
                _branchUserHash = string.Empty;
            };
		}
        
        
        // The key comes from the App instance; this activity is passed as the session listener so
        // Branch results reach InitSessionComplete.
        private void initBranch(App app){
            string branchAppKey = app.branchKeyForAppDelegate;
            
            Branch.Debug = false;
            BranchAndroid.Init(this, branchAppKey, this);
        }
        
        // Makes sure a profile exists, gives it a persistent chat user id, registers that id,
        // pushes user attributes and then shows the launcher.
        public void intercomChat(){
            if(App.Config.Chat_IsActive && ApplicationSettings.ChatIsActive){
                var profile = App.Storage.profileStorage.profile;
                if(profile == null){
                    profile = new Profile();
                    profile.Hash = this._branchUserHash;
                    App.Storage.profileStorage.profile = profile;
                }
                var intercom_id = profile.IntercomID;
                // The id is generated once and saved in the profile, so later calls reuse it. It
                // is two random integers around the device serial and the app id, joined as text.
                if(String.IsNullOrEmpty(intercom_id)){
                    Random rnd = new Random();
                    String intercom_id_tmp = rnd.Next() + Android.OS.Build.Serial + App.Config.AppId + rnd.Next();
                    intercom_id = intercom_id_tmp;
                    profile.IntercomID = intercom_id_tmp;
                    App.Storage.profileStorage.profile = profile;
                }
                var registration = Registration.Create().WithUserId(intercom_id);
                Intercom.Client().RegisterIdentifiedUser(registration);
                
                var chatServices = DependencyService.Get<IChatServices>();
                chatServices.updateUserWithAttributes();
                
                this.addChatLauncher();                
            }
        }
        
        public void addChatLauncher(){
            if(chat_fab_View == null && App.Config.Chat_IsActive && ApplicationSettings.ChatIsActive){
                chat_fab_View = new Chat_FAB_View(this);
                // The launcher is added as an extra full-screen content view on top of the Forms
                // layout.
                Android.Widget.RelativeLayout.LayoutParams parm = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.FillParent, Android.Widget.RelativeLayout.LayoutParams.FillParent);
                this.AddContentView(chat_fab_View, parm);
            }
        }
        // An existing onboarding view is detached first so that only one is attached. The variant
        // with true is chosen only when onboarding setting 2 is active and a Branch user hash is
        // present.
        public void addOnboarding(){
            this.addChatLauncher();
            onboardingVisible = true;
            if(onboardingView != null){
                onboardingView.RemoveFromParent();
                onboardingView = null;
            }
            if((ApplicationSettings.ShowOnboarding == 2) && !String.IsNullOrEmpty(this._branchUserHash)){
                onboardingView = new OnboardingView(this, true);
            }
            else{
                onboardingView = new OnboardingView(this, false);
            }
            if(onboardingView != null){
                LinearLayout.LayoutParams parm = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);
                this.AddContentView(onboardingView, parm);
            }
        }
        // Async void, so callers such as removeOnboarding continue at once without waiting for the
        // profile upload.
        public async void AddOrUpdateProfile()
        {
            await App.Api.AddOrUpdateProfile();
        }
        // Marks onboarding as shown, sends the profile, renews push subscriptions and restores the
        // chat launcher.
        public void removeOnboarding(){
            onboardingVisible = false;
            if(onboardingView != null){
                onboardingView.RemoveFromParent();
            }
            App.Storage.AppSettings.OnboardingShown = true;
            this.AddOrUpdateProfile();
            PlatformSpecificPush.ResubscribeToNotificationHubImpl(null);
            
            addChatLauncher();
        }
        
        // The tooltip instance is created once; an existing one is detached and re-added as it is,
        // keeping the title it was built with.
        public void addToolTip(String title){
            this.addChatLauncher();
            onboardingVisible = true;
            if(toolTip == null){
                toolTip = new ToolTip(this, title);
            }
            else{
                toolTip.RemoveFromParent();
            }
            LinearLayout.LayoutParams parm = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);
            this.AddContentView(toolTip, parm);
        }
        public void removeToolTip(){
            onboardingVisible = false;
            if(toolTip != null){
                toolTip.RemoveFromParent();
            }
            addChatLauncher();
        }
        
        // Consumes at most one pending item per call, in priority order: reload URL, Branch user
        // link, Branch deep link, plain deep link, then push target. Each branch clears its own
        // state before acting, so calls from Loaded, OnNewIntent and InitSessionComplete do not
        // repeat the same navigation.
        private async void deepLinkOrPush(){
            Log.Info("MainActivity", "################ deepLinkOrPush ###############");
            //App
            if(!string.IsNullOrEmpty(this._newUri)){
                var url = this._newUri;
                // A reload URL also discards any plain deep link and pending user link, since the
                // whole app is reloaded with the new URL.
                this._newUri = null;
                this._deeplink = null;
                this._branchUserLink = false;
                
                ((App)(Xamarin.Forms.Application.Current)).ReloadWithNewUrl(url);
            }
            else if(this._branchUserLink == true){
                Log.Info("MainActivity", "################ _branchUserLink ###############");
                var profile = App.Storage.profileStorage.profile;
                // With onboarding setting 2 the hash is used to load the profile; otherwise a
                // profile carrying the hash is stored and onboarding is shown.
                if(ApplicationSettings.ShowOnboarding == 2){
                    Log.Info("MainActivity", "################ LoadProfileWithHash ###############");
                    this.LoadProfileWithHash(this._branchUserHash);    
                }
                
                else {
                    Log.Info("MainActivity", "################ addOnboarding ###############");
                    if(profile == null){
                        Log.Info("MainActivity", "################ addOnboarding profile == null ###############");
                        profile = new Profile();
                        profile.Hash = this._branchUserHash;
                        App.Storage.profileStorage.profile = profile;
                    }
                    this.addOnboarding();
                }
                
                this._branchUserLink = false;
                
            }
            else if(!string.IsNullOrEmpty(this._branch_deeplink)){
                Log.Info("MainActivity", "open branch deeplink");
                var url = this._branch_deeplink;
                this._branch_deeplink = null;
                showRelativePostByUrl(url);   
            }
            else if(this._deeplink != null){
                Log.Info("MainActivity", "_deeplink");
                Log.Info("MainActivity", "_deeplink - " + this._deeplink );
                var url = this._deeplink;
                
                this._deeplink = null;
                
                // Links carrying a click id use the configured Branch scheme; they are left to the
                // session callback, which delivers the resolved target through
                // InitSessionComplete.
                if(url.StartsWith(App.Config.DeepLinkScheme + "://open?link_click_id=")){
                    Log.Info("MainActivity", "branch deep link, do nothing");
                }
                else{
                    showRelativePostByUrl(url);    
                }
            }
            else if((PushArticleId != null) || (PushCategoryId != null)){
                Log.Info("MainActivity", "navigate To Push Article");
                var pushArticleId = PushArticleId;
                var pushCategoryId = PushCategoryId;
                var pushTitle = PushTitle ?? string.Empty;
                var pushType = PushType ?? string.Empty;
                
                App.Countly.CountPush(pushType, pushTitle);
                
                PushArticleId = null;
                PushCategoryId = null;
                PushTitle = null;
    
                var navigationPage = Xamarin.Forms.Application.Current.MainPage as NavigationPage;
                if (navigationPage == null)
                    return;
    
                // Navigation starts from the root page, whose view model performs the article or
                // category navigation.
                await navigationPage.PopToRootAsync(false);
    
                var startScreenInfoListViewModel = navigationPage.CurrentPage.BindingContext as StartScreenInformationViewModel;
                if (startScreenInfoListViewModel == null)
                    return;
    
                // Reaching this branch means at least one id is set, so the category cast runs
                // only when the category id is not null.
                if (pushArticleId != null)
                    startScreenInfoListViewModel.ShowArticle((int)pushArticleId, pushCategoryId, pushTitle, true);
                else
                    startScreenInfoListViewModel.ShowCategory((int)pushCategoryId);
            }
        }
        
        // Query parameters url, article and category come from a link; if neither article nor
        // category is present, the whole link is kept as a deep link. A non-numeric article or
        // category makes int.Parse throw, and the catch ends that block early.
        private void parseIntentData(){
            _newUri = null;
            
            if(Intent.Data != null){
                _newUri = Intent.Data.GetQueryParameter("url");
                Log.Info("MainActivity",  "Url: " + _newUri);
                try{
                    string article = Intent.Data.GetQueryParameter("article");
                    string category = Intent.Data.GetQueryParameter("category");
                    
                    if(article != null){
                        PushArticleId = int.Parse(article);
                    }
                    if(category != null){
                        PushCategoryId = int.Parse(category);
                    }
                    
                    if((article == null) && (category == null)){
                        this._deeplink = Intent.DataString;
                    }
                    
                }
                catch (Exception ex){
                    
				}
            }
            
            // Push intents carry an itIsPush extra. Their values are read after the link values,
            // so push ids overwrite ids taken from a link.
            if(this.Intent.Extras != null && Intent.Extras.ContainsKey("itIsPush")){
                Log.Info("MainActivity", "itIsPush");
                
                try{
                    var extras = Intent.Extras;
                    
                    if(extras.ContainsKey("message")){
                        PushTitle = extras.GetString("message");
                    }
                    if(extras.ContainsKey("articleId")){
                        PushArticleId = extras.GetInt("articleId");
                    }
                    if(extras.ContainsKey("categoryId")){
                        PushCategoryId = extras.GetInt("categoryId");
                    }
                    
                    
                    if(extras.ContainsKey("pushType")){
                        PushType = extras.GetString("pushType");
                    }
                }
                catch(Exception ex){

                }
            }
        }
        
        // The new intent replaces this.Intent before parsing, because parseIntentData reads
        // this.Intent.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            Log.Info("MainActivity", "OnNewIntent");
            this.Intent = intent;
            this.parseIntentData();
            this.deepLinkOrPush();
        }
        protected override void OnResume() {
            base.OnResume();
            Log.Info("MainActivity", "+++++++++++++++++++++++++++ OnResume +++++++++++++++++++++++++++");
        }
        protected override void OnPause() {
            base.OnPause();
        }
        protected override void OnRestart()
        {
            base.OnRestart();
        }
        // In-memory credentials are wiped when the activity stops; the App's DoLogin handler later
        // reloads them from the login store.
        protected override void OnStop () {
            base.OnStop ();

            App.userLogin = string.Empty;
            App.userPassword = string.Empty;
        }
        

        private string _deeplink;
        private string _newUri;
        // Static, so pending push targets live outside any single activity instance until
        // deepLinkOrPush clears them.
        public static int? PushArticleId { get; set; }
        public static int? PushCategoryId { get; set; }
        public static string PushTitle { get; set; }
        public static string PushType { get; set; }
		
		// Pops to the root page without animation, then lets the start-screen view model resolve
		// the URL into a post.
		private async void showRelativePostByUrl(String deeplink){

            Log.Info("MainActivity", "showRelativePostByUrl - " + deeplink);
            
            var navigationPage = Xamarin.Forms.Application.Current.MainPage as NavigationPage;
            if (navigationPage == null)
                return;

            await navigationPage.PopToRootAsync(false);

            var informationViewModel = navigationPage.CurrentPage.BindingContext as StartScreenInformationViewModel;
            if (informationViewModel == null)
                return;

            await informationViewModel.ShowRelativePostByUrl(deeplink);
		}
        
        // Does nothing for an empty hash. Without a stored profile or stored hash it stores a new
        // one with a single default vehicle (Default 1, CarId 0) and loads it from cache and
        // network; otherwise it asks before replacing the current account.
        async void LoadProfileWithHash(string hash)
		{
            if(!string.IsNullOrEmpty(hash)){
			    var profile = App.Storage.profileStorage.profile;
                if(profile == null || String.IsNullOrEmpty(profile.Hash)){
    			    profile = new Profile();
    			    profile.Hash = hash;
    				
    				var mainVehicle = new Vehicle();
    			    mainVehicle.Default = 1;
    			    mainVehicle.CarId = 0;
    			    profile.Vehicles = new List<Vehicle>() {mainVehicle};
    				
    				App.Storage.profileStorage.profile = profile;
    				await Task.Run(() => App.Api.LoadFromCacheAndNetwork (new ProfileRequest (ProfileLoaded, ProfileNotLoaded)));
                }
                else{
    				Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder (Xamarin.Forms.Forms.Context);

    				builder.SetTitle (ApplicationLanguage.Tip);
    				builder.SetMessage (ApplicationLanguage.Orderlink_Overwrite);

    				// Confirming clears credentials, cookies, the stored account and the profile,
    				// then asks the app to log out and reload through MessagingCenter.
    				builder.SetPositiveButton ("Ja", delegate(object senderAlert, DialogClickEventArgs args) {
    					App.userLogin = null;
    				    App.userPassword = null;

    				    ICookiesService cookies = DependencyService.Get<ICookiesService>();
    				    cookies.CookieName = null;
    				    cookies.CookieValues = null;
    				    cookies.Login = null;
    				    cookies.Password = null;

    				    DependencyService.Get<ILoginStoreService>().DeleteAccount();

    				    App.Storage.profileStorage.profile = null;

    				    MessagingCenter.Send<object>(this, "LogoutAndReload");
    				});

    				builder.SetNegativeButton ("Nein", delegate(object senderAlert, DialogClickEventArgs args) {
    					builder.Dispose ();
    				});

    				builder.Create ().Show ();
                }
			} 
		}
        
        
        // Runs on the main thread. For passcode users with a username and password, the profile's
        // credentials are applied last and saved, overriding any stored login read just before;
        // then a login is forced with restart enabled.
        private void ProfileLoaded (Profile _profile)
		{
		    Xamarin.Forms.Device.BeginInvokeOnMainThread (() => {
				if ((_profile.usertype == UserType.byPasscode) && 
					(!String.IsNullOrEmpty(_profile.Username)) && 
					(!String.IsNullOrEmpty(_profile.Password))) {
					App.userLogin = _profile.Username;
					App.userPassword = _profile.Password;
				}
				
				App.Storage.profileStorage.profile = _profile;
				
				if (DependencyService.Get<ILoginStoreService>().LoginExists ()) {
					
					App.userLogin = DependencyService.Get<ILoginStoreService>().GetUserName();
					App.userPassword = DependencyService.Get<ILoginStoreService>().GetPassword();
					
				}
				
				if ((_profile.usertype == UserType.byPasscode) && 
					(!String.IsNullOrEmpty(_profile.Username)) && 
					(!String.IsNullOrEmpty(_profile.Password))) {
					DependencyService.Get<ILoginStoreService>().SaveLogin(_profile.Username,_profile.Password);
					App.userLogin = _profile.Username;
					App.userPassword = _profile.Password;
				}
				
				DoLogin(true);
			
			});
		}

		private void ProfileNotLoaded (Error _error)
		{
			
		}

		// Runs only when both username and password are non-empty. The fourth login argument is
		// "1" when the login store holds a non-empty property and "0" otherwise.
		async void DoLogin(bool restart = false)
        {
            ILoginService loginService = DependencyService.Get<ILoginService>();
            
            if (!string.IsNullOrEmpty(App.userLogin) && !string.IsNullOrEmpty(App.userPassword))
            {
				_taskSource = new TaskCompletionSource<bool>();
                loginService = DependencyService.Get<ILoginService>();
                
                string error = null;
                try {
                    var login = string.Empty;
                    if(DependencyService.Get<ILoginStoreService>().LoginExists()){
                        login = DependencyService.Get<ILoginStoreService>().GetProperty();
                    }
                    
                    await loginService.Login(App.userLogin, App.userPassword, App.Config.Url, login.Equals(string.Empty) ? "0" : "1");
                }catch(Exception ex){
                    error = ex.Message;
                }
                    
                if(string.IsNullOrEmpty(error)){
                    _taskSource.TrySetResult(true);
                    // After a successful login triggered with restart, cached information is
                    // deleted and reloaded through MessagingCenter.
                    if(restart){
                        MessagingCenter.Send<object>(this, "DeleteCacheAndReloadInformation");
                    }
                } else if (error.Contains("NoPasscodeIsSet")) {                    
                    _taskSource.TrySetResult(true);
                } else {                    
                    _taskSource.TrySetResult(true);
                }
            }
        }
		
		private Size GetDisplaySize()
        {
            IWindowManager windowManager = WindowManager;
            Display display = windowManager.DefaultDisplay;
            Android.Util.DisplayMetrics displayMetrics = new Android.Util.DisplayMetrics();
            if ((int)Build.VERSION.SdkInt >= 17)
            {
                display.GetRealMetrics(displayMetrics);
            }
            else
            {
                display.GetMetrics(displayMetrics);
            }

            // Raw pixel sizes are converted to dp so they match the units used by the Forms
            // layout.
            return new Size(DpPixelTools.ToDp(displayMetrics.WidthPixels), DpPixelTools.ToDp(displayMetrics.HeightPixels));
        }
        
		public int GetStatusBarHeight() {
	        int result = 0;
	        // Reads the platform's status_bar_height dimension; if the resource id is not found
	        // the height stays 0.
	        int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
	        if (resourceId > 0) {
	            result = Resources.GetDimensionPixelSize(resourceId);
	        }
	        return result;
	    }
		
        private void OnPageChanging(NewsApp.Navigation.ISupportedOrientation page)
        {
            // Pages that support landscape follow the sensor; all others are locked to portrait.
            RequestedOrientation = page.IsSupportLandscape ? ScreenOrientation.Sensor : ScreenOrientation.Portrait;
		}

		// Checks keys in order customUrl, $deeplink_path, user, kunde and acts on the first found.
		// Link keys fill _branch_deeplink; user keys set the hash and the user-link flag, then
		// deepLinkOrPush handles them.
		public void InitSessionComplete(Dictionary<string, object> data)
		{
            Log.Info("MainActivity", "InitSessionComplete");
            // Dictionary.ToString prints the type name, not the entries.
            Log.Info("MainActivity", "InitSessionComplete " + data.ToString());
            
            if (data.ContainsKey("customUrl"))
            {
                this._branch_deeplink = data["customUrl"].ToString();
                Log.Info("MainActivity", "InitSessionComplete - customUrl - " + this._branch_deeplink);
                deepLinkOrPush();
            }
            else if (data.ContainsKey("$deeplink_path"))
            {
                this._branch_deeplink = data["$deeplink_path"].ToString();
                Log.Info("MainActivity", "InitSessionComplete - $deeplink_path - " + this._branch_deeplink);
                deepLinkOrPush();
            }
            else if (data.ContainsKey("user"))
            {
                this._branchUserHash = data["user"].ToString();
                this._branchUserLink = true;
                Log.Info("MainActivity", "InitSessionComplete - branchUserHash received");
                    
                deepLinkOrPush();
            }
            else if (data.ContainsKey("kunde"))
            {
                this._branchUserHash = data["kunde"].ToString();
                this._branchUserLink = true;
                Log.Info("MainActivity", "InitSessionComplete - branchUserHash received");
                
                deepLinkOrPush();
            }
			else{
				Log.Info("MainActivity", "InitSessionComplete - else");
			}
		}
        
        // Branch session failures are only logged; pending intent data is still handled by the
        // Loaded event.
        public void SessionRequestError(BranchError error)
        {
            Log.Info("MainActivity", "SessionRequestError - BranchError" + error.ToString());
        }
	}
}
