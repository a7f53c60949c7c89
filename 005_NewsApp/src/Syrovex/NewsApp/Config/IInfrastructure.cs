using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Config
{
    /// <summary>
    /// Infrastructure section of the per-app JSON configuration: server endpoints, web pages,
    /// feature switches and limits.
    /// </summary>
    public interface IInfrastructure : IJsonConfig
    {
        string ControllerUrl
        {
            get; set;
        }
        int NbDebugTaps
        {
            get; set;
        }
        bool OpenMotifUrlInBrowser
        {
            get; set;
        }
        /// <summary>
        /// The three expiry periods are plain ints; the type states no unit and no lower bound.
        /// </summary>
        int LiveNewsFullExpiryPeriod
        {
            get; set;
        }
        int LiveNewsRestrictedExpiryPeriod
        {
            get; set;
        }
        int EditionIssueExpiryPeriod
        {
            get; set;
        }

        long MinImageBytes
        {
            get; set;
        }
        // GoogleAnalytics-TrackingId
        string GoogleAnalyticsTrackingId
        {
            get; set;
        }
        // Apple
        string AppSecretIos
        {
            get; set;
        }
        // Android
        string AppSecretAndroid
        {
            get; set;
        }

        bool RequestAppRating
        {
            get; set;
        }
        // controls if the Https-Protocoll should be used for the WebView 
        // after login. If you turn this off, you have to configure the
        // Web SSO-Login to be forced to follow Http redirects - 
        // e.g. for Identity Server use the WebSsoLogin-HttpHandler class.
        bool UseHttpsForWebSso
        {
            get; set;
        }

        /// <summary>
        /// Only a switch. The product ids live in the IInAppPurchase section, which IConfiguration
        /// also exposes under the name InAppPurchase.
        /// </summary>
        bool InAppPurchase
        {
            get; set;
        }

        int PdfDownloadFallbackLevel
        {
            get; set;
        }

        bool ReadWebText
        {
            get; set;
        }

        string MyTopicsUrl
        {
            get; set;
        }
        string MoreTopicsUrl
        {
            get; set;
        }
        string WatchlistUrl
        {
            get; set;
        }

        string SsoUrl
        {
            get; set;
        }
        string SsoClientId
        {
            get; set;
        }

        string LoginModulePath
        {
            get; set;
        }

        // Infrastructure
        string ImprintWebPage
        {
            get; set;
        }

        // Datenschutz
        string PrivacyNoticeWebPage
        {
            get; set;
        }

        string YoutubeAPIKey
        {
            get; set;
        }

        bool VideoEnabled
        {
            get; set;
        }

        bool RemoveIssueNumberLimitation
        {
            get; set;
        }

        /// <summary>
        /// Held as one string. URL classification goes through IsInternalUrl, which takes the
        /// scheme separately from the URL.
        /// </summary>
        string InternalWebDomains
        {
            get; set;
        }

        /// <summary>
        /// Also held as one string; the per-cookie check is IsExtenalCookie, spelled as declared.
        /// </summary>
        string ExternalCookies
        {
            get; set;
        }

        // wird die App auf ein externes Web-System verlinkt?
        bool IsInternalUrl(string strUrl, string strScheme);
        // ist es ein Cookie der eigenen App oder fremder Services?
        bool IsExtenalCookie(string strCookieName);

        bool AppUsesTracking
        {
            get; set;
        }
        bool AnalyticsIntegrationRequiresAppTrackingPermission
        {
            get;
            set;
        }
        /// <summary>
        /// Held as a double, so fractional thresholds such as 2.5 seconds are possible.
        /// </summary>
        double FIAnalyticsMinStoryReadSeconds
        {
            get; set;
        }

        string WebStoryRootTag
        {
            get; set;
        }
        string WebStoryRootClass
        {
            get; set;
        }

        // if we want to load images with a backward thread pool mechanism
        bool UpdatePageItemSourceByThreadPool
        {
            get; set;
        }
        int UpdatePageThreadPoolThreshold
        {
            get; set;
        }
        // define the behaviour of updating the Page-ItemSource
        EPaperPageUpdateMode PageUpdateMode
        {
            get; set;
        }

        // Run all experimental features of the app
        bool EnableExperimentalFeatures
        {
            get; set;
        }

        // is EPaper access restricted
        bool UseEPaperAccessRestriction
        {
            get; set;
        }

        // Does a valid account need to login?
        bool AppNeedsLogin
        {
            get; set;
        }

        // If a requested archive-issue is not online, should the next older issue be returned instead?
        bool ReturnArchiveNextOlderIssue
        {
            get; set;
        }

        string ThirdPartyWebPortalUrl
        {
            get; set;
        }
    }
}
