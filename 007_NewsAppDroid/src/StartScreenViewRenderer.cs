/*
 * Builds the native start screen. A SwipeRefreshLayout holds either a WebView showing the
 * configured home URL or a HeaderGridView of tiles, with a teaser carousel added as the grid's
 * header. The renderer follows the element's BindingContext as a StartScreenInformationViewModel,
 * and every property change on that model pushes teaser and tile data back into the views. Grid
 * scroll offsets move the teaser for a parallax effect, and teaser swipes switch pull-to-refresh
 * off. Each rebind also decides whether MainActivity shows onboarding, a chat launcher or a chat
 * tooltip.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NewsApp;
using NewsApp.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

[assembly: ExportRenderer(typeof(StartScreenView), typeof(StartScreenViewRenderer))]
namespace NewsApp.Droid
{
    public class StartScreenViewRenderer : ViewRenderer<StartScreenView, SwipeRefreshLayout>
    {
        StartScreenInformationViewModel _viewModel;
        HeaderGridView _view;
        CustomWebViewClient client;
        TilesAdapter _adapter;
        Android.Webkit.WebView _webView;
        TeaserView _teaserView;
        TeaserViewRenderer _teaserRendererView;

        bool onboardingVisible;

        public StartScreenViewRenderer()
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<StartScreenView> e)
        {
            base.OnElementChanged(e);

            // Stops listening to the previous grid before _view is replaced with a new one.
            if (e.OldElement != null)
            {
                _view.ScrollOffsetChanged -= OnScrollOffsetChanged;
            }

            if (e.NewElement != null)
            {
                // The element's size request is taken from the platform-specific information block
                // bounds.
                Element.HeightRequest = NewsApp.Resources.PlatformSpecific.InformationBlockBounds.Height;
                Element.WidthRequest = NewsApp.Resources.PlatformSpecific.InformationBlockBounds.Width;

                _view = new HeaderGridView(Context);
                // Every theme except ThreeBlockLayout and WideBlockLayout is forced to two
                // columns; those two themes keep the grid's own column setting.
                if (ApplicationSettings.AppTheme != AppTheme.ThreeBlockLayout && ApplicationSettings.AppTheme != AppTheme.WideBlockLayout)
                {
                    _view.NumColumns = 2;
                }

                if (ApplicationSettings.AppTheme == AppTheme.ThreeBlockLayout)
                {
                    // The 15 dp spacing is converted to pixels before it is applied to the grid.
                    _view.SetVerticalSpacing(DpPixelTools.ToPixels(15));
                }

                var refreshLayout = new SwipeRefreshLayout(Context);

                if (ApplicationSettings.HomeScreenType == HomeScreenType.CustomWebsite)
                {
                    // The client's events feed back into this renderer, so clicked links go to the
                    // view model.
                    client = new CustomWebViewClient ();
                    client.PageFinished += onPageFinished;
                    client.UrlLoadingStarted += OnUrlLoadingStarted;
                
                    _webView = new Android.Webkit.WebView(Context);
                    _webView.Settings.JavaScriptEnabled = true;
                    // Pages loaded here receive the platform user agent with " InAppBrowser"
                    // appended.
                    _webView.Settings.UserAgentString = (_webView.Settings.UserAgentString+ " InAppBrowser");
                    _webView.SetWebViewClient(client);
                    _webView.LoadUrl(App._settings.HomeScreenUrl);

                    var lp = new Android.Widget.RelativeLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent);
                    _webView.LayoutParameters = lp;
                    refreshLayout.AddView(_webView);

                    // In both modes, a pull calls OnRefreshRequested, which refreshes the view
                    // model and, if a WebView exists, reloads the home URL.
                    refreshLayout.Refresh += OnRefreshRequested;
                
                    SetNativeControl(refreshLayout);

                }
                else
                {
                    // In grid mode the grid is the refresh layout's only child. In website mode
                    // the grid and teaser are still built below, but only the WebView is added to
                    // the layout.
                    refreshLayout.AddView(_view);
                    refreshLayout.Refresh += OnRefreshRequested;
                
                    SetNativeControl(refreshLayout);
                }

                // The teaser size is given in dp and converted to pixels for the header's layout
                // params.
                int width = DpPixelTools.ToPixels(NewsApp.Resources.PlatformSpecific.TeaserSize.Width);
                int height =  DpPixelTools.ToPixels(NewsApp.Resources.PlatformSpecific.TeaserSize.Height);

                _teaserView = new TeaserView();
                // An existing renderer on the TeaserView is reused; a new one is created only when
                // none is attached.
                if (_teaserView.GetRenderer() == null)
                {
                    _teaserView.SetRenderer(RendererFactory.GetRenderer(_teaserView));
                }
                // The renderer itself is the Android ViewGroup, so the cast yields the
                // TeaserViewRenderer whose scroll and offset methods are called later.
                _teaserRendererView = (TeaserViewRenderer) _teaserView.GetRenderer().ViewGroup;
                var teaserRenderLp = new ViewGroup.LayoutParams(width, height);
                _teaserRendererView.LayoutParameters = teaserRenderLp;

                // Pull-to-refresh is off from the moment the teaser starts scrolling until it
                // ends, so a teaser drag cannot start a refresh.
                _teaserRendererView.TeaserScrollStarted += () => 
                    {
                        if (refreshLayout != null)
                        {
                            refreshLayout.Enabled = false;
                        }
                    };

                _teaserRendererView.TeaserScrollEnded += () => 
                    {
                        if (refreshLayout != null)
                        {
                            refreshLayout.Enabled = true;
                        }
                    };

                _view.AddHeaderView(_teaserRendererView, null, false);


                if (ApplicationSettings.HomeScreenType == HomeScreenType.CustomWebsite)
                {
                }
                else
                {
                    // The tile usage flags combine the theme's own usage with Home.
                    _adapter = new TilesAdapter(Context, ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Home, false);
                    _view.Adapter = _adapter;
                }

                // This runs after the adapter exists, so the first UpdateData can hand it the home
                // presets.
                SetViewModel();

                _view.ScrollOffsetChanged += OnScrollOffsetChanged;
                _view.ScrollStateChanged += OnScrollStateChanged;
            }
        }


        public void onPageFinished(string url)
        {

        }


        /// <summary>
        /// Link navigations intercepted by CustomWebViewClient are passed on as the URL argument of
        /// the view model's LoadUrlCommand.
        /// </summary>
        void OnUrlLoadingStarted (string url)
        {
            _viewModel.LoadUrlCommand.Execute(url);
        }

        /// <summary>
        /// Both targets are optional. In grid mode there is no WebView, and before binding there is
        /// no view model.
        /// </summary>
        void OnRefreshRequested(object sender, EventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.RefreshCommand.Execute(null);
            }
            if (_webView != null)
            {
                _webView.LoadUrl(App._settings.HomeScreenUrl);
            }
        }

        void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // No property name is checked: any change on the view model refreshes spinner, teaser
            // and tiles together.
            UpdateData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // A new BindingContext means a new view model, so the subscriptions are moved over.
            if (e.PropertyName == Xamarin.Forms.BindableObject.BindingContextProperty.PropertyName)
            {
                SetViewModel();
            }
        }
        /// <summary>
        /// The handler is removed from the old model before it is added to the new one, so repeated
        /// calls never leave duplicate subscriptions or keep a stale model attached. Each call ends
        /// by pushing data and re-evaluating onboarding.
        /// </summary>
        void SetViewModel()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }
            _viewModel = Element.BindingContext as StartScreenInformationViewModel;
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            }

            UpdateData();

            showOnboarding ();
        }

        /// <summary>
        /// Picks one of three paths. In the mobile app with ShowOnboarding 1 or 4, it shows
        /// onboarding until it has been seen and the chat launcher afterwards. With ShowOnboarding
        /// 2, it shows onboarding only once a profile exists. Otherwise it shows a chat tooltip
        /// while onboarding is unseen and the menu has a Chat item. For example, ShowOnboarding 1
        /// outside the mobile app falls through to the tooltip path.
        /// </summary>
        public void showOnboarding()
        {
            
            var activity = Context as MainActivity;
            if (App.Config.IsMobilApp && (ApplicationSettings.ShowOnboarding == 1 || ApplicationSettings.ShowOnboarding == 4) && !onboardingVisible)
            {
                if (!App.Storage.AppSettings.OnboardingShown)
                {
                    activity.addOnboarding();
                }
                else
                {
                    activity.addChatLauncher();
                }
            }
            else
            {
                if (ApplicationSettings.ShowOnboarding == 2)
                {
                    if (!onboardingVisible)
                    {
                        Profile p = App.Storage.profileStorage.profile;

                        if (!App.Storage.AppSettings.OnboardingShown && p != null)
                        {
                            activity.addOnboarding();
                        }
                    }
                }
                else
                {
                    if(!onboardingVisible)
                    {
                        bool hasChat = false;
                        string menueTitle =  string.Empty;
                        // With several Chat menu items, the tooltip uses the title of the last
                        // one.
                        foreach (var menu in App._settings.Menu)
                        {
                            if (menu.Type == ItemType.Chat)
                            {
                                hasChat = true;
                                menueTitle = menu.Title;
                            }
                        }
                        if (hasChat && !App.Storage.AppSettings.OnboardingShown)
                        {
                            activity.addToolTip(menueTitle);
                        }
                    }
                }
            }
        }

        void UpdateData()
        {
            // Before SetNativeControl has run there is nothing to update.
            if (Control == null)
            {
                return;
            }

            // The refresh spinner is stopped only once both the home presets and the teaser report
            // ready; until then it keeps spinning across property changes.
            if (Control.Refreshing && _viewModel.IsHomePresetsReady && _viewModel.IsTeaserReady)
            {
                Control.Refreshing = false;
            }

            if (_viewModel != null)
            {
                // The teaser header is shown only while the model has a teaser, and the same
                // teaser becomes the carousel's binding context.
                _view.ShowHeaders = _viewModel.Teaser != null;
                _teaserView.BindingContext = _viewModel.Teaser;

                if (_adapter != null)
                {
                    _adapter.TilesViewModel = _viewModel.HomePresets;
                }
            }
        }

        void OnScrollOffsetChanged(int offset)
        {
            // The threshold is the teaser height plus the element distance, both in pixels.
            var TeaserOffset = DpPixelTools.ToPixels(NewsApp.Resources.PlatformSpecific.ElementDistance) + DpPixelTools.ToPixels(NewsApp.Resources.PlatformSpecific.TeaserSize.Height);
            if (offset < TeaserOffset)
            {
                // Below the threshold, the teaser moves by half the scroll offset. For example, an
                // offset of 200 px gives a Y of 100, and the teaser lays itself out for 100. At or
                // beyond the threshold, Y goes back to 0.
                int viewOffset = offset/2;
                _teaserRendererView.SetY(viewOffset);
                _teaserRendererView.UpdateLayoutForOffset(viewOffset);
            }
            else
            {
                _teaserRendererView.SetY(0);
            }
        }

        void OnScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {
            // Only finger-driven scrolling counts as a start, and only Idle counts as an end;
            // fling changes neither. The teaser reacts by pausing or resuming its auto-advance
            // timer and raising its scroll events.
            if (e.ScrollState == ScrollState.TouchScroll)
            {
                _teaserRendererView.OnScrollStarted();
            }
            else if (e.ScrollState == ScrollState.Idle)
            {
                _teaserRendererView.OnScrollFinished();
            }
        }


     
    }

    /// <summary>
    /// WebViewClient that routes link taps instead of letting the WebView navigate. Both events
    /// start with empty handlers, so raising them with no subscribers is harmless.
    /// </summary>
    class CustomWebViewClient : WebViewClient
    {
        public event Action<string> PageFinished = url => { };
        public event Action<string> UrlLoadingStarted = url => { };

        public CustomWebViewClient()
        {

        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // Raised after the base handling for every finished page load.
            PageFinished(url);
        }

        /// <summary>
        /// Returns true for every URL, so the WebView itself never follows a link. URLs are matched
        /// by prefix: "tel" opens the dialer, "mailto" starts an email to the address left after
        /// "mailto:" is removed, and anything else is raised as UrlLoadingStarted.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
        {
            if (url.StartsWith("tel"))
            {
                DoCall(url);
            }
            else if (url.StartsWith("mailto"))
            {
                SendMessage(url.Replace("mailto:", string.Empty));
            }
            else
            {
                UrlLoadingStarted(url);
            }
            return true;
        }

        void DoCall(string url)
        {
            try
            {
                var uri = Android.Net.Uri.Parse(url);
                // ActionDial only opens the dialer with the number filled in; it does not place
                // the call. If starting the activity throws, a short error toast is shown.
                var intent = new Intent(Intent.ActionDial, uri);
                Forms.Context.StartActivity(intent);
            }
            catch
            {
                Android.Widget.Toast.MakeText(Forms.Context, NewsApp.Resources.ApplicationLanguage.DoCall_Error, ToastLength.Short).Show();
            }
        }

        void SendMessage(string url)
        {
            try
            {
                // An ActionSend intent with the address as recipient, an empty subject and an
                // empty body. The message/rfc822 type targets email apps, and any failure to start
                // the activity shows a short toast.
                Intent email = new Intent(Intent.ActionSend);
                email.PutExtra(Intent.ExtraEmail, new string[] { url });
                email.PutExtra(Intent.ExtraSubject, string.Empty);
                email.SetType("message/rfc822");
                email.PutExtra(Intent.ExtraText, string.Empty);
                Forms.Context.StartActivity(email);
            }
            catch
            {
                Android.Widget.Toast.MakeText(Forms.Context, NewsApp.Resources.ApplicationLanguage.SendMessage_Error, ToastLength.Short).Show();
            }

        }
    }
}
