/*
 * Shows onboarding as a view pager of card fragments with a Skip/Finish button and a progress bar
 * that is hidden once the cards are built. The full flow loads dealer info first, while the
 * welcome-only flow goes straight to loading the profile. Both callbacks run on the main thread
 * and act only on their first delivery. If the activity holds a branch user hash, the dealer-info
 * callback resets the profile and chains into the profile load, which sets credentials, starts a
 * login and then builds the pager. Without a hash, it builds the pager itself. CardsPagerAdapter
 * picks the card list and FadeTransformer rotates pages while swiping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using NewsApp;
using Xamarin.Forms;

using Xamarin.Forms.Platform.Android;

using Java.Interop;
using Java.Lang;

using Newtonsoft.Json;

using Android.Support.V4.View;
using Android.Support.V13.App;

using Android.Graphics.Drawables;


namespace NewsApp.Droid
{
	public class OnboardingView : LinearLayout, ViewPager.IOnPageChangeListener
	{
        /// <summary>
        /// dealerInfoLoaded and profileLoaded guard against repeated callbacks: the first delivery
        /// sets the flag and later ones are ignored.
        /// </summary>
        private bool dealerInfoLoaded = false;
        private bool profileLoaded = false;
        private DealerInfo dealerInfo;

        private Android.Widget.Button onboardingCloseButton;

        /// <summary>
        /// Null until setOnboardingPagerData runs; the close button checks it to decide whether any
        /// cards exist.
        /// </summary>
        private CardsPagerAdapter adapter;

        /// <summary>
        /// Index of the selected page, kept current by OnPageSelected; it starts at 0.
        /// </summary>
        int pageIndex;

        private Android.Widget.ProgressBar progressBar;

        private ILoginService _loginService;
        private bool logedIn = false;

		/// <summary>
		/// ow selects the welcome-only flow; the layout-inflation constructors always use the full
		/// flow.
		/// </summary>
		public OnboardingView(Context context, bool ow) : base(context)
		{
			Initialize(context, ow);
		}

		public OnboardingView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
            Initialize(context, false);
        }

		public OnboardingView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize(context, false);
		}

		void Initialize(Context context, bool ow)
		{
			LayoutInflater inflater = LayoutInflater.FromContext(context);

            Android.Views.View view = inflater.Inflate(Resource.Layout.OnboardingView_Layout, this);

            progressBar = view.FindViewById<Android.Widget.ProgressBar>(Resource.Id.onboarding_progressBar);
            progressBar.IndeterminateDrawable.SetColorFilter(Android.Graphics.Color.White, PorterDuff.Mode.Multiply);

            this.onboardingCloseButton = view.FindViewById(Resource.Id.onboarding_closeButton) as Android.Widget.Button;
            this.onboardingCloseButton.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            this.onboardingCloseButton.SetTextColor(Android.Graphics.Color.White);

            // If pageIndex is 1, the second card's keyboard is hidden first. With cards loaded,
            // the button then advances one page or, on the last page, finishes; with no cards it
            // just removes onboarding.
            this.onboardingCloseButton.Click += (b, c) => 
            {
                // Index 1 is a Fragment_Onboarding_Page2 in every multi-card list, and GetItem
                // returns the instance built in the adapter's constructor.
                if (pageIndex == 1)
                {
                    ((Fragment_Onboarding_Page2)this.adapter.GetItem(1)).hideKeyboard();
                }

                if(adapter != null && adapter.Count > 0)
                {
                    // For example, with four cards pageIndex 3 finishes onboarding, while
                    // pageIndex 0 to 2 scrolls to the next card with animation.
                    if (pageIndex == adapter.Count - 1)
                    {
                        // Removal goes through the hosting activity, so the view relies on its
                        // context being a MainActivity.
                        MainActivity main = context as MainActivity;
                        main.removeOnboarding();

                        var profile = App.Storage.profileStorage.profile;
                        // A reload message is sent after welcome-only onboarding or when the
                        // stored profile carries a BrandID.
                        if (this.onlyWelcome || (!string.IsNullOrEmpty(profile.BrandID)))
                        {
                            MessagingCenter.Send<object>(this, "DeleteCacheAndReloadInformation");
                        }                        
                    }
                    else
                    {
                        this.mPager.SetCurrentItem(this.mPager.CurrentItem+1, true);
                    }
                }
                else  // close onboarding, if no data from API returned
                {
                    MainActivity main = context as MainActivity;
                    main.removeOnboarding();
                }  
            };

            this.onboardingCloseButton.Text = NewsApp.Resources.ApplicationLanguage.Skip;

            // onlyWelcome is set before loading starts, so the callbacks and the adapter see the
            // chosen mode.
            this.onlyWelcome = ow;

            if (!onlyWelcome)
            {
                LoadDealerInfo();
            }
            else
            {
                LoadProfile();
            }
		}

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);    
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
        }

        /// <summary>
        /// The request runs on a thread-pool thread and the result arrives through
        /// DealerInfoLoaded; nothing awaits this method.
        /// </summary>
        async void LoadDealerInfo()
        {
            await Task.Run(() => App.Api.LoadFromCacheAndNetwork(new DealerInfoRequest(this.DealerInfoLoaded)));
        }

        void DealerInfoLoaded(DealerInfo info)
        {
            // Marshals to the UI thread because the callback comes from the background request and
            // touches views and shared storage.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (dealerInfoLoaded)
                {
                    return;
                }

                dealerInfoLoaded = true;

                this.dealerInfo = info;

                var main = this.Context as MainActivity;

                // A non-empty _branchUserHash replaces the stored profile with a fresh one holding
                // only that hash and any previous IntercomID. It then loads the profile from the
                // API, and the pager is built later in ProfileLoaded.
                if (!string.IsNullOrEmpty(main._branchUserHash))
                {
                    Profile newProfilValues = App.Storage.profileStorage.profile;
                    if (newProfilValues == null)
                    {
                        newProfilValues = new Profile();
                    }
                    else 
                    {
                        string intercomId = newProfilValues.IntercomID;
                        newProfilValues = new Profile();
                        newProfilValues.IntercomID = intercomId;
                    }

                    newProfilValues.Hash = main._branchUserHash;

                    App.Storage.profileStorage.profile = newProfilValues;

                    LoadProfile();
                }
                else
                {
                    // Without a hash the stored profile is kept, or an empty one is stored, so
                    // setUserLocation has a profile to write into.
                    Profile _loadedProfile = App.Storage.profileStorage.profile;
                    if (_loadedProfile == null)
                    {
                        _loadedProfile = new Profile();
                    }

                    App.Storage.profileStorage.profile = _loadedProfile;

                    setOnboardingPagerData();
                }
            });
        }

        /// <summary>
        /// Writes the Id of the first location flagged IsDefault into the stored profile; with no
        /// dealer info, no locations or no default, the profile is left as is.
        /// </summary>
        void setUserLocation()
        {
            var profile = App.Storage.profileStorage.profile;
            if (dealerInfo != null && dealerInfo.Locations != null)
            {
                foreach (var location in this.dealerInfo.Locations)
                {
                    if (location.IsDefault)
                    {
                        profile.LocationId = location.Id;
                        App.Storage.profileStorage.profile = profile;
                        break;
                    }
                }
            }
        }

        async void LoadProfile()
        {
            // Results come back through ProfileLoaded, failures through ProfileLoadedWithError.
            await Task.Run(() => App.Api.LoadFromCacheAndNetwork(new ProfileRequest(this.ProfileLoaded, this.ProfileLoadedWithError)));
        }

        void ProfileLoaded(Profile _loadedProfile)
        {             
            Device.BeginInvokeOnMainThread(() =>
            {
                // Every delivered profile is stored, including those after the first, so storage
                // ends with the latest result.
                App.Storage.profileStorage.profile = _loadedProfile;

                // LoadFromCacheAndNetwork can deliver more than once; only the first result logs in
                // and builds the pager.
                if (profileLoaded)
                {
                    return;
                }

                profileLoaded = true;

                // Credentials stored on the device are read first; a WithLogin profile with both
                // Username and Password then overrides them and is saved as the stored login.
                if (DependencyService.Get<ILoginStoreService>().LoginExists())
                {
                    App.userLogin = DependencyService.Get<ILoginStoreService>().GetUserName();
                    App.userPassword = DependencyService.Get<ILoginStoreService>().GetPassword();
                }

                if (_loadedProfile.usertype == UserType.WithLogin && !string.IsNullOrEmpty(_loadedProfile.Username) && !string.IsNullOrEmpty(_loadedProfile.Password))
                {
                    DependencyService.Get<ILoginStoreService>().SaveLogin(_loadedProfile.Username, _loadedProfile.Password);
                    App.userLogin = _loadedProfile.Username;
                    App.userPassword = _loadedProfile.Password;
                }
                    
                // DoLogin is not awaited, so the pager is built while the login may still be
                // running.
                DoLogin();
         
                setOnboardingPagerData();
            });
        }

        /// <summary>
        /// Only shows the error message in a dialog whose OK button just dismisses it; this path
        /// builds no pager, so the close button finds no adapter and removes onboarding.
        /// </summary>
        void ProfileLoadedWithError(Error error)
        {
            Device.BeginInvokeOnMainThread(() => {                
                new AlertDialog.Builder(Forms.Context)
                    .SetTitle(NewsApp.Resources.ApplicationLanguage.Tip)
                    .SetMessage(error.Message)
                    .SetNegativeButton("OK", delegate (object s, DialogClickEventArgs ev)
                                               {

                    }).Create().Show();
            });   
        }

        ViewPager mPager;

        void setOnboardingPagerData()
        {
            setUserLocation();

            this.mPager = base.FindViewById<ViewPager>(Resource.Id.PageViewPager);
            // The adapter is built from whatever dealerInfo holds; in welcome-only mode that is
            // null and the adapter yields the single welcome card.
            adapter = new CardsPagerAdapter(((MainActivity)this.Context).FragmentManager, dealerInfo, this.onlyWelcome);
            mPager.Adapter = adapter;
            mPager.SetPageTransformer(true, new FadeTransformer());
            mPager.AddOnPageChangeListener(this);

            var VIew_CircleIndicator = base.FindViewById<ViewPagerIndicator.CirclePageIndicator>(Resource.Id.PageCircleIndicator);
            VIew_CircleIndicator.SetViewPager(mPager);
            // SaveEnabled false keeps the indicator from saving and restoring its own state.
            VIew_CircleIndicator.SaveEnabled = false;

            // hide progress bar
            progressBar.Visibility = ViewStates.Gone;
        }
       
        #region implement onPageChangeListener

        public void OnPageScrollStateChanged(int state)
        {

        }
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {

        }

        public bool onlyWelcome;

        /// <summary>
        /// Runs on every page change. It hides the second card's keyboard when leaving index 1 and
        /// labels the button Finish on the last card and Skip elsewhere. On reaching index 1 it may
        /// show a notice.
        /// </summary>
        public void OnPageSelected(int position)
        {
            if (pageIndex == 1 && position != 1)
            {
                ((Fragment_Onboarding_Page2)this.adapter.GetItem(1)).hideKeyboard();
            }

            pageIndex = position;

            if (position == adapter.Count - 1)
            {
                this.onboardingCloseButton.Text = NewsApp.Resources.ApplicationLanguage.Finish;
            }
            else
            {
                this.onboardingCloseButton.Text = NewsApp.Resources.ApplicationLanguage.Skip;
            }     

            if(pageIndex == 1)
            {
                // The new-server-data notice shows only when onboarding was shown before (ToolTip
                // sets that flag) and the stored profile has a Hash.
                bool reload = App.Storage.AppSettings.OnboardingShown;
                var profile = App.Storage.profileStorage.profile;

                if (reload && !string.IsNullOrEmpty(profile.Hash))
                {
                    new AlertDialog.Builder(Forms.Context)
                    .SetTitle(NewsApp.Resources.ApplicationLanguage.Tip)
                    .SetMessage(NewsApp.Resources.ApplicationLanguage.Onboarding_NewServerData)
                    .SetNegativeButton("OK", delegate (object s, DialogClickEventArgs ev)
                                               {

                    })
                    .Create().Show();

                }
            }
        }

        TaskCompletionSource<bool> _taskSource;
        public Task LoginAsync()
        {
            this._taskSource = new TaskCompletionSource<bool>();
            return this._taskSource.Task;
        }

        async void DoLogin()
        {
            this._loginService = DependencyService.Get<ILoginService>();
            
            // Login is tried only when both user name and password are non-empty; an exception's
            // message is kept as error, and logedIn becomes true only when the call completes
            // without throwing.
            if (!string.IsNullOrEmpty(App.userLogin) && !string.IsNullOrEmpty(App.userPassword))
            {
                this._taskSource = new TaskCompletionSource<bool>();

                var error = string.Empty;
                try
                {
                    await this._loginService.Login(App.userLogin, App.userPassword, App.Config.Url);
                }
                catch (System.Exception ex)
                {                  
                    error = ex.Message;
                }

                if (string.IsNullOrEmpty(error))
                {
                    logedIn = true;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Builds the list of onboarding cards once, in the constructor, from the dealer's locations
    /// and the welcome-only flag.
    /// </summary>
    public class CardsPagerAdapter : FragmentStatePagerAdapter
    {
        public bool _onlyWelcome;

        public CardsPagerAdapter(FragmentManager fm, DealerInfo dealerInfo, bool onlyWelcome) : base(fm)
        {
            this._onlyWelcome = onlyWelcome;

            bool hasBrands = false;
            List<Brands> brands = new List<Brands>();
            // hasBrands becomes true if any location up to and including the first default one has
            // brands; locations after the default are not checked because the loop stops there.
            if (dealerInfo != null && dealerInfo.Locations != null && dealerInfo.Locations.Count > 0)
            {
                foreach (var location in dealerInfo.Locations)
                {
                    if (location.brands != null && location.brands.Count > 0)
                    {
                        hasBrands = true;
                    }
                    if (location.IsDefault)
                    {
                        brands = location.brands;
                        break;
                    }
                }
            }   

            // Welcome-only gives 1 card and brands give 6, with Page3 twice (false, then true).
            // More than one location gives 5, dropping the second Page3, and anything else gives
            // 4, without Page3. For example, two locations with no brands give 5 cards.
            if (onlyWelcome)
            {
                mCardsFragments = new List<Fragment>()
                {
                    new Fragment_Onboarding_Page1(dealerInfo),
                };
            }
            else if (hasBrands)
            {
                mCardsFragments = new List<Fragment>()
                {
                    new Fragment_Onboarding_Page1(dealerInfo),
                    new Fragment_Onboarding_Page2(dealerInfo),
                    new Fragment_Onboarding_Page3(dealerInfo, false),
                    new Fragment_Onboarding_Page3(dealerInfo, true),
                    new Fragment_Onboarding_Page4(dealerInfo),
                    new Fragment_Onboarding_Page5(dealerInfo),
                };
            }
            else if(dealerInfo != null && dealerInfo.Locations != null && dealerInfo.Locations.Count > 1)
            {
                mCardsFragments = new List<Fragment>()
                {
                    new Fragment_Onboarding_Page1(dealerInfo),
                    new Fragment_Onboarding_Page2(dealerInfo),
                    new Fragment_Onboarding_Page3(dealerInfo, false),
                    new Fragment_Onboarding_Page4(dealerInfo),
                    new Fragment_Onboarding_Page5(dealerInfo),
                };
            }
            else
            {
                mCardsFragments = new List<Fragment>()
                {
                    new Fragment_Onboarding_Page1(dealerInfo),
                    new Fragment_Onboarding_Page2(dealerInfo),
                    new Fragment_Onboarding_Page4(dealerInfo),
                    new Fragment_Onboarding_Page5(dealerInfo),
                };
            }
        }

        List<Fragment> mCardsFragments { get; set; }

        /// <summary>
        /// Welcome-only reports 1, matching the one-card list built for that mode.
        /// </summary>
        public override int Count
        {
            get
            {
                if (this._onlyWelcome)
                {
                    return 1;
                }
                return this.mCardsFragments.Count;
            }
        }

        /// <summary>
        /// Returns the stored instances, not new ones, so callers casting GetItem(1) reach the same
        /// Page2 object each time.
        /// </summary>
        public override Fragment GetItem(int position)
        {
            return this.mCardsFragments[position];
        }
    }

    /// <summary>
    /// Page transformer that hides pages more than one page away and turns the rest around the
    /// vertical axis by their offset from the centre.
    /// </summary>
    public class FadeTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        private const float MaxAngle = 30f;

        public FadeTransformer()
        {

        }

        public void TransformPage(Android.Views.View view, float position)
        {
            // Positions beyond -1 or 1 are off screen and are made fully transparent.
            if (position < -1 || position > 1)
            {
                view.Alpha = 0;
            }
            else
            {
                view.Alpha = 1;
                view.PivotY = view.Height / 2;

                // Pages on the left pivot on their right edge and pages on the right on their left
                // edge, so both turn at the shared seam. For example, position -0.5 gives
                // RotationY -15 degrees around the right edge, and 0.5 gives 15 degrees around the
                // left edge.
                if (position < 0)
				{
                    view.PivotX = view.Width;
				}
                else
				{
                    view.PivotX = 0;
				}

				view.RotationY = MaxAngle * position;
            }
        }
    }
}
