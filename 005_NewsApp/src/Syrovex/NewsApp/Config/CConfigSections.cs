/*
 * Configuration sections that are read from JSON, each property with a default value. The
 * list-valued settings (internal domains, external cookies, topics) are stored as plain strings
 * and split by CConfigList on every query, without caching. IsInternalUrl, IsExtenalCookie and
 * IsTopicSupported answer questions from these lists.
 */
using System;
using System.Linq;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Config
{
    /// <summary>
    /// The Infrastructure section of the app's JSON configuration.
    /// </summary>
    public class CInfrastructure : IInfrastructure
    {
        public string ControllerUrl { get; set; } = string.Empty;
        public int NbDebugTaps { get; set; } = 7;
        public bool OpenMotifUrlInBrowser { get; set; }
        public int LiveNewsFullExpiryPeriod { get; set; }
        public int LiveNewsRestrictedExpiryPeriod { get; set; }
        public int EditionIssueExpiryPeriod { get; set; }
        public long MinImageBytes { get; set; }
        public string GoogleAnalyticsTrackingId { get; set; } = string.Empty;
        public string AppSecretIos { get; set; } = string.Empty;
        public string AppSecretAndroid { get; set; } = string.Empty;
        public bool RequestAppRating { get; set; }
        public bool UseHttpsForWebSso { get; set; }
        public bool InAppPurchase { get; set; }
        public int PdfDownloadFallbackLevel { get; set; }
        public bool ReadWebText { get; set; }
        public string MyTopicsUrl { get; set; } = string.Empty;
        public string MoreTopicsUrl { get; set; } = string.Empty;
        public string WatchlistUrl { get; set; } = string.Empty;
        public string SsoUrl { get; set; } = string.Empty;
        public string SsoClientId { get; set; } = string.Empty;
        public string LoginModulePath { get; set; } = string.Empty;
        public string ImprintWebPage { get; set; } = string.Empty;
        public string PrivacyNoticeWebPage { get; set; } = string.Empty;
        public string YoutubeAPIKey { get; set; } = string.Empty;
        public bool VideoEnabled { get; set; }
        public bool RemoveIssueNumberLimitation { get; set; }
        public string InternalWebDomains { get; set; } = string.Empty;
        public string ExternalCookies { get; set; } = string.Empty;
        public bool AppUsesTracking { get; set; }
        public bool AnalyticsIntegrationRequiresAppTrackingPermission { get; set; }
        public double FIAnalyticsMinStoryReadSeconds { get; set; }
        public string WebStoryRootTag { get; set; } = string.Empty;
        public string WebStoryRootClass { get; set; } = string.Empty;
        public bool UpdatePageItemSourceByThreadPool { get; set; }
        public int UpdatePageThreadPoolThreshold { get; set; }
        public EPaperPageUpdateMode PageUpdateMode { get; set; } = EPaperPageUpdateMode.Replace;
        public bool EnableExperimentalFeatures { get; set; }
        public bool UseEPaperAccessRestriction { get; set; }
        public bool AppNeedsLogin { get; set; }
        public bool ReturnArchiveNextOlderIssue { get; set; }
        public string ThirdPartyWebPortalUrl { get; set; } = string.Empty;

        /// <summary>
        /// Local files and the hosts of InternalWebDomains (comma separated, subdomains included)
        /// are the app's own.
        /// </summary>
        public bool IsInternalUrl(string strUrl, string strScheme)
        {
            // The file scheme wins before the URL is looked at. The scheme is compared
            // case-insensitively, and a null scheme simply does not match.
            if ("file".Equals(strScheme, StringComparison.OrdinalIgnoreCase))
                return true;
            // Relative or malformed addresses are never internal.
            if (!Uri.TryCreate(strUrl ?? string.Empty, UriKind.Absolute, out Uri oUri))
                return false;
            return oUri.Host.BelongsToDomain(CConfigList.Split(InternalWebDomains));
        }

        public bool IsExtenalCookie(string strCookieName)
        {
            // An exact, case-sensitive match against the trimmed entries; a null name or an empty
            // list gives false.
            return CConfigList.Split(ExternalCookies).Contains(strCookieName);
        }
    }

    public class CAppLayout : IAppLayout
    {
        /// <summary>
        /// With Both, NewsEnabled and EPaperEnabled in CNewsApp are both true.
        /// </summary>
        public AppMode Mode { get; set; } = AppMode.Both;
        public bool UseFadeInsteadOfFlipAnimation { get; set; }
        public AuthorMode AuthorMode { get; set; }
        public bool UsePageThumbsView { get; set; }
        public bool PageThumbsDoublePageLayout { get; set; }
        public bool UsePageThumbsBar { get; set; }
        public bool UseMultimediaOverlay { get; set; }
        public bool StartWithLiveNews { get; set; }
        public uint ViewSlideInDuration { get; set; } = 250;
        public bool IssueCarouselReverseOrientation { get; set; }
        public bool ShowLiveNewsInWebView { get; set; }
        public bool AllowDebug { get; set; }
        public bool AllowGADisable { get; set; }
        public bool AllowZoomInWebView { get; set; }
        public bool AllowZoomInImageView { get; set; }
        public bool StartWithMyTopics { get; set; }
        public bool DoubleSideInLandscapeOnSmartphone { get; set; }

        /// <summary>
        /// Comma separated TopicType names, e.g. "Section,Locality".
        /// </summary>
        public string Topics { get; set; } = string.Empty;

        /// <summary>
        /// The list is parsed again on every call; names are matched case-insensitively, and
        /// entries that do not parse are skipped.
        /// </summary>
        public bool IsTopicSupported(TopicType eTopicType)
        {
            TopicType eSupported = TopicType.None;
            foreach (string strTopic in CConfigList.Split(Topics))
            {
                // Enum.TryParse also accepts numeric text, so an entry such as "2" adds that
                // value's bits.
                if (Enum.TryParse(strTopic, true, out TopicType eTopic))
                    eSupported |= eTopic;
            }
            // Asking for None gives false. A value that combines several topics is true only when
            // all of its bits were configured: "Section,Locality" supports Section, Locality and
            // both together.
            return eTopicType != TopicType.None && (eSupported & eTopicType) == eTopicType;
        }
    }

    /// <summary>
    /// Product ids per platform as comma separated "editionCustId:productId" pairs.
    /// </summary>
    public class CInAppPurchase : IInAppPurchase
    {
        public string IssuePurchaseIOSProductIds { get; set; } = string.Empty;
        public string IssuePurchaseAndroidProductIds { get; set; } = string.Empty;
    }

    public class CCustomStrings : ICustomStrings
    {
        public string TrackingTitle { get; set; } = string.Empty;
        public string TrackingMessage { get; set; } = string.Empty;
    }

    /// <summary>
    /// The one splitting rule for every list-valued setting in this file.
    /// </summary>
    internal static class CConfigList
    {
        public static string[] Split(string strList)
        {
            // Commas and semicolons both separate entries; entries are trimmed and empty ones
            // dropped. " a; ,b " gives ["a", "b"], and null gives an empty array.
            return (strList ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }
    }
}
