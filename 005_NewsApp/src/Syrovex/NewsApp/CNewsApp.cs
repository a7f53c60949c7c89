/*
 * The MAUI application. The constructor fills the app resources with styles and sets up the
 * presenter; OnStart requests the server configuration and forwards connectivity changes as
 * messages. Static members serve the rest of the app: unique subscriber ids, the push flags, and
 * view-stack calls that are moved onto the UI thread and handed to the partial PushView/PopView,
 * which CNewsApp.Root forwards to the root page. Web addresses are built from the Infrastructure
 * section of IConfiguration and fall back to an empty string whenever a part is missing. The
 * pushed-story fields are cleared together.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp
{
    /// <summary>
    /// The MAUI application: app-level styles, the root page, the view stack reached through the
    /// statics below, the configured web addresses and the pushed story.
    /// </summary>
    public partial class CNewsApp : MvvmApplication
    {
        /// <summary>
        /// Changed only through Interlocked.Increment, so ids stay unique across threads; the first
        /// id handed out is 1.
        /// </summary>
        private static int s_nLastSubscriberId;
        private static bool s_bPushInitialized;
        /// <summary>
        /// HasPushedStory looks only at the guid; the URL is kept beside it and both are cleared by
        /// ResetPushedObject.
        /// </summary>
        private static string s_strPushedStoryGuid = string.Empty;
        private static string s_strPushedStoryUrl = string.Empty;

        public CNewsApp(IPresenter oPresenter)
        {
            AddStyles();
            SetUpPresenter(oPresenter);
        }

        /// <summary>
        /// The server's part of the configuration (the SSO addresses the login needs) is loaded at
        /// every start.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            // Not awaited, so OnStart does not wait for the server. The call returns at once when
            // the REST or data service is not registered.
            LoadServerConfiguration();
            try
            {
                Connectivity.Current.ConnectivityChanged += OnConnectivityChanged;
            }
            catch (Exception)
            {
                // No platform connectivity service (off a device): the network state never changes.
            }
        }

        private static void OnConnectivityChanged(object oSender, ConnectivityChangedEventArgs oArgs)
        {
            // Only full Internet access sends true; Local, ConstrainedInternet, None and Unknown
            // all send false.
            CNewsTool.SendMessage(new Messages.CNetworkConnectivityChangedMessage(oArgs.NetworkAccess == NetworkAccess.Internet));
        }

        public static void LoadServerConfiguration()
        {
            // Both services are required; if either lookup fails, no request is made.
            if (!CNewsTool.GetService(out IRestService oRestService) || !CNewsTool.GetService(out IDataService oDataService))
                return;
            // The lookup result is not checked, so the request is made whether or not a login
            // service was found.
            CNewsTool.GetService(out ILoginService oLoginService);
            oRestService.Request<CNewsAppConfiguration>(oLoginService, GetControllerUrl(), false, RequestAction.Configuration, oConfiguration =>
            {
                // A null answer leaves the stored configuration unchanged; a non-null one is saved
                // as a one-item list.
                if (oConfiguration != null)
                    oDataService.SaveAll(new List<CNewsAppConfiguration> { oConfiguration }, true);
            }, null, strError => CNewsTool.WriteLine(strError, false, nameof(LoadServerConfiguration))).LogExceptions();
        }

        public static int ScreenWidth { get; set; }
        public static int ScreenHeight { get; set; }

        public static bool PushInitialized => s_bPushInitialized;

        public static void SetPushInitialized(bool bInitialized) => s_bPushInitialized = bInitialized;

        /// <summary>
        /// Each view and view model subscribes to messages under its own id.
        /// </summary>
        public static int GetSubscriberId() => Interlocked.Increment(ref s_nLastSubscriberId);

        /// <summary>
        /// Resolved from the service container on every access, so each getter below guards against
        /// a null configuration or section.
        /// </summary>
        private static IConfiguration Configuration => ServiceHelper.GetService<IConfiguration>();

        /// <summary>
        /// True when the mode is News or Both, and also when the configuration or its AppLayout is
        /// missing, because null differs from EPaper. EPaperEnabled mirrors this with News.
        /// </summary>
        public static bool NewsEnabled => Configuration?.AppLayout?.Mode != AppMode.EPaper;

        public static bool EPaperEnabled => Configuration?.AppLayout?.Mode != AppMode.News;

        #region Views
        /// <summary>
        /// Builds the view of the view model type with its data and puts it on the current view
        /// stack of the root page.
        /// </summary>
        public static void PushViewToStack(Type tViewModel, IViewModelBaseData oViewModelData, PageAnimation eAnimation, bool bShowBackButton, ClearStack eClearStack)
        {
            // Callers may be on any thread; the push itself runs on the UI thread through
            // OnMainThread.
            OnMainThread(() => PushView(tViewModel, oViewModelData, eAnimation, bShowBackButton, eClearStack));
        }

        public static void PopViewFromStack()
        {
            OnMainThread(() => PopView());
        }

        /// <summary>
        /// Runs on the app's dispatcher when one is needed, else at once.
        /// </summary>
        private static void OnMainThread(Action fnAction)
        {
            // Current is null before the app exists; then, or when the caller is already on the UI
            // thread, the action runs synchronously on the calling thread.
            IDispatcher oDispatcher = Current?.Dispatcher;
            if (oDispatcher != null && oDispatcher.IsDispatchRequired)
                oDispatcher.Dispatch(fnAction);
            else
                fnAction();
        }

        static partial void PushView(Type tViewModel, IViewModelBaseData oViewModelData, PageAnimation eAnimation, bool bShowBackButton, ClearStack eClearStack);

        static partial void PopView();

        partial void CreateRootPage(ref Page oRootPage);

        protected override Window CreateWindow(IActivationState oActivationState)
        {
            Page oRootPage = null;
            // CreateRootPage fills the ref argument. If it leaves it null, an empty ContentPage is
            // used so the window always has a page.
            CreateRootPage(ref oRootPage);
            return new Window(oRootPage ?? new ContentPage());
        }
        #endregion

        #region Web addresses
        /// <summary>
        /// Empty when the configuration or its Infrastructure section is missing; the three getters
        /// below work the same way.
        /// </summary>
        public static string GetControllerUrl() => Configuration?.Infrastructure?.ControllerUrl ?? string.Empty;

        public static string GetMyTopicsUrl() => Configuration?.Infrastructure?.MyTopicsUrl ?? string.Empty;

        public static string GetMoreTopicsUrl() => Configuration?.Infrastructure?.MoreTopicsUrl ?? string.Empty;

        public static string GetWatchlistUrl() => Configuration?.Infrastructure?.WatchlistUrl ?? string.Empty;

        /// <summary>
        /// The SSO login module: its path on the SSO server.
        /// </summary>
        public static string GetLoginModuleUrl() => CombineUrl(Configuration?.Infrastructure?.SsoUrl, Configuration?.Infrastructure?.LoginModulePath);

        /// <summary>
        /// The portal page that ends a web session.
        /// </summary>
        public static string GetLogoutUrl() => CombineUrl(GetPortalUrl(), "logout");

        /// <summary>
        /// The portal's host, which the live-news pages and their cookies belong to.
        /// </summary>
        public static string GetPortalDomain() => GetHost(GetMyTopicsUrl());

        /// <summary>
        /// The host only, without scheme or port; empty when SsoUrl is missing or not absolute.
        /// </summary>
        public static string GetSsoDomain() => GetHost(Configuration?.Infrastructure?.SsoUrl);

        /// <summary>
        /// A portal-relative address (as pushed stories carry) made absolute; absolute ones stay.
        /// </summary>
        public static string GetAbsoluteUrl(string strUrl)
        {
            // Null or empty input gives an empty string and absolute input is returned as is. A
            // relative "story/1" becomes the portal URL plus "/story/1", or stays "story/1" when
            // no portal URL is known.
            if (string.IsNullOrEmpty(strUrl) || Uri.TryCreate(strUrl, UriKind.Absolute, out _))
                return strUrl ?? string.Empty;
            return CombineUrl(GetPortalUrl(), strUrl);
        }

        private static string GetPortalUrl()
        {
            // Keeps only the scheme, host and port of MyTopicsUrl, dropping path and query; empty
            // when that setting is not an absolute URL.
            return Uri.TryCreate(GetMyTopicsUrl(), UriKind.Absolute, out Uri oUri) ? oUri.GetLeftPart(UriPartial.Authority) : string.Empty;
        }

        private static string GetHost(string strUrl) => Uri.TryCreate(strUrl ?? string.Empty, UriKind.Absolute, out Uri oUri) ? oUri.Host : string.Empty;

        private static string CombineUrl(string strBase, string strPath)
        {
            // With no base the path is returned alone, and with no path the base is returned
            // untouched, trailing slashes included.
            if (string.IsNullOrEmpty(strBase))
                return strPath ?? string.Empty;
            if (string.IsNullOrEmpty(strPath))
                return strBase;
            // Otherwise every trailing slash of the base and every leading slash of the path are
            // removed and exactly one is put back: "a//" and "//b" give "a/b".
            return strBase.TrimEnd('/') + "/" + strPath.TrimStart('/');
        }
        #endregion

        #region Pushed story
        public static bool HasPushedStory() => !string.IsNullOrEmpty(s_strPushedStoryGuid);

        public static string GetPushedStoryGuid() => s_strPushedStoryGuid;

        /// <summary>
        /// Null is stored as an empty string, so readers never see null.
        /// </summary>
        public static void SetPushedStoryUrl(string strUrl) => s_strPushedStoryUrl = strUrl ?? string.Empty;

        public static void ResetPushedObject()
        {
            s_strPushedStoryGuid = string.Empty;
            s_strPushedStoryUrl = string.Empty;
        }
        #endregion

        /// <summary>
        /// The app-level styles the views name.
        /// </summary>
        private void AddStyles()
        {
            // Views find these styles by their exact key strings. Resources.Add rejects a key that
            // is already present, so the styles are added only once, from the constructor.
            Resources.Add("sytle_activity_indicator", new Style(typeof(ActivityIndicator))
            {
                Setters =
                {
                    new Setter { Property = ActivityIndicator.ColorProperty, Value = Util.Colors.BaseColor },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d },
                    new Setter { Property = Microsoft.Maui.Controls.View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Microsoft.Maui.Controls.View.VerticalOptionsProperty, Value = LayoutOptions.Center }
                }
            });
            // Every label style passes FontAttributes.None; the bold and semibold looks come from
            // the font family alone.
            Resources.Add("style_label_default", LabelStyle("OpenSansRegular", 14, Microsoft.Maui.Graphics.Colors.Black, FontAttributes.None));
            Resources.Add("style_label_opensans_bold", LabelStyle("OpenSansBold", 14, Microsoft.Maui.Graphics.Colors.Black, FontAttributes.None));
            Resources.Add("style_label_opensans_regular", LabelStyle("OpenSansRegular", 14, Microsoft.Maui.Graphics.Colors.Black, FontAttributes.None));
            Resources.Add("style_control_caption", LabelStyle("OpenSansSemibold", 14, Util.Colors.BaseColor, FontAttributes.None));
            Resources.Add("style_listview_caption", LabelStyle("OpenSansRegular", 16, Microsoft.Maui.Graphics.Colors.Black, FontAttributes.None));
            Resources.Add("style_page_header", LabelStyle("OpenSansBold", 20, Util.Colors.BaseColor, FontAttributes.None));
            Resources.Add("style_settings_caption", LabelStyle("OpenSansRegular", 16, Microsoft.Maui.Graphics.Colors.Black, FontAttributes.None));
            Resources.Add("style_settings_value", LabelStyle("OpenSansRegular", 14, Microsoft.Maui.Graphics.Colors.DimGray, FontAttributes.None));
        }

        /// <summary>
        /// Builds a new keyed Label style on every call, with its font family, size, text colour
        /// and attributes.
        /// </summary>
        private static Style LabelStyle(string strFontFamily, double dFontSize, Color oTextColor, FontAttributes eAttributes)
        {
            return new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = strFontFamily },
                    new Setter { Property = Label.FontSizeProperty, Value = dFontSize },
                    new Setter { Property = Label.TextColorProperty, Value = oTextColor },
                    new Setter { Property = Label.FontAttributesProperty, Value = eAttributes }
                }
            };
        }
    }
}
