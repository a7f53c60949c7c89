/*
 * Shared enumerations for app mode, connectivity, downloads, ePaper, images, fonts, features and
 * priorities. Several reserve -1 for Undefined or Invalid, so an unset value stays distinct from
 * the zero member. FontSize and MobileDownloadMode carry Display attributes with resource ids.
 */
using System;
using Syrovex.NewsApp.Attributes;

namespace Syrovex.NewsApp.Util
{
    public enum AnalyticsMode
    {
        Complete,
        CrashReports,
        None
    }

    public enum AppMode
    {
        EPaper,
        News,
        Both
    }

    public enum AuthorMode
    {
        AuthorBox,
        Attributes
    }

    /// <summary>
    /// Invalid -1 and Unknown 0 match ConnectionType; the remaining members are numbered 1 to 5.
    /// </summary>
    public enum CellularConnectionType
    {
        Invalid = -1,
        Unknown = 0,
        Edge = 1,
        Gprs = 2,
        ThreeG = 3,
        FourG = 4,
        FiveG = 5
    }

    public enum ClearStack
    {
        None,
        Current,
        All
    }

    public enum ConnectionType
    {
        Invalid = -1,
        Unknown = 0,
        Lan = 1,
        Wifi = 2,
        Mobile = 3,
        Bluetooth = 4
    }

    /// <summary>
    /// Declared without explicit values, so Nothing is 0 and All is 3, rising from no permission to
    /// full permission.
    /// </summary>
    public enum DownloadPermision
    {
        Nothing,
        SetupData,
        Restricted,
        All
    }

    /// <summary>
    /// Values rise through the download states, so a check such as state &gt;= Downloading matches
    /// Downloading (1), Processing (2) and Downloaded (3), but not NotDownloaded or Undefined.
    /// </summary>
    public enum DownloadState
    {
        Undefined = -1,
        NotDownloaded = 0,
        Downloading = 1,
        Processing = 2,
        Downloaded = 3
    }

    public enum DownloadType
    {
        Undefined = -1,
        Common = 0,
        LiveNews = 1,
        EPaper = 2
    }

    /// <summary>
    /// Undefined -1 sits below the three real modes, one of which IInfrastructure.PageUpdateMode
    /// selects.
    /// </summary>
    public enum EPaperPageUpdateMode
    {
        Undefined = -1,
        Replace = 0,
        ReplacePooled = 1,
        Update = 2
    }

    public enum EPaperScaleBehaviour
    {
        FitToScreen,
        FitToWidth
    }

    /// <summary>
    /// Each member has an explicit, non-consecutive number, so the values are set by those numbers
    /// and not by declaration order.
    /// </summary>
    public enum FDLogType
    {
        No = 0,
        PrintStory = 1,
        Picture = 8,
        Motif = 11,
        Page = 29,
        Section = 43,
        Video = 133,
        Issue = 388,
        PictureGallery = 852,
        WebStory = 863,
        Locality = 1143
    }

    public enum FileType
    {
        Jpeg,
        Png,
        Html
    }

    /// <summary>
    /// Each size carries a Display attribute with its own resource id, and the values run from 0
    /// for Micro to 4 for XLarge.
    /// </summary>
    public enum FontSize
    {
        [Display(ResourceId = "FontSize_Micro", Display = true)]
        Micro = 0,
        [Display(ResourceId = "FontSize_Small", Display = true)]
        Small = 1,
        [Display(ResourceId = "FontSize_Standard", Display = true)]
        Standard = 2,
        [Display(ResourceId = "FontSize_Large", Display = true)]
        Large = 3,
        [Display(ResourceId = "FontSize_XLarge", Display = true)]
        XLarge = 4
    }

    public enum Gender
    {
        No,
        Female,
        Male
    }

    /// <summary>
    /// This is the app's own enum, with Undefined -1, Get 0 and Post 1.
    /// </summary>
    public enum HttpMethod
    {
        Undefined = -1,
        Get = 0,
        Post = 1
    }

    public enum ImageType
    {
        Undefined = -1,
        Screen = 4,
        Thumb = 5,
        Pdf = 9,
        SmallScreen = 10
    }

    public enum LiveNewsLayout
    {
        Undefined = -1,
        TopImage = 0,
        SimpleImage = 1,
        HideImage = 2
    }

    public enum LiveNewsWebView
    {
        Undefined = -1,
        MyTopics = 0,
        MoreTopics = 1,
        Watchlist = 2
    }

    /// <summary>
    /// Undefined is marked Display = false, while Nothing, Restricted and All are marked
    /// displayable with resource ids; their values 0 to 2 run from nothing to all.
    /// </summary>
    public enum MobileDownloadMode
    {
        [Display(Display = false)]
        Undefined = -1,
        [Display(Display = true, ResourceId = "MobileDownloadMode_Nothing")]
        Nothing = 0,
        [Display(Display = true, ResourceId = "MobileDownloadMode_Restricted")]
        Restricted = 1,
        [Display(Display = true, ResourceId = "MobileDownloadMode_All")]
        All = 2
    }

    public enum MultimediaType
    {
        Undefined = -1,
        Picture = 0,
        PictureGallery = 1,
        Audio = 2,
        Video = 3,
        Url = 4
    }

    /// <summary>
    /// Flags enum in which each feature is a distinct power of two, so features combine with
    /// bitwise OR and are tested with AND. For example, PicGalleryItems | LiveNewsImages is 1 + 4 =
    /// 5, and 5 &amp; EPaperIssueThumbs is 0.
    /// </summary>
    [Flags]
    public enum NewsAppFeatures
    {
        No = 0,
        PicGalleryItems = 1,
        EPaperIssueThumbs = 2,
        LiveNewsImages = 4,
        ExpiredPagesById = 8,
        UserPersonalizationInfo = 16,
        IssueModifiedPages = 32,
        ModifiedIssuePages = 64,
        MayUseEPaper = 128
    }

    public enum NewsAppOS
    {
        Invalid = -1,
        Unknown = 0,
        Android = 1,
        iOS = 2,
        iPadOS = 3,
        MacOS = 4,
        Windows = 5
    }

    public enum NewsAppViewMode
    {
        Settings,
        LiveNewsMyTopics,
        LiveNewsMoreTopics,
        LiveNewsWatchlist,
        EPaperMyIssues,
        EPaperArchive,
        EPaperLoadedIssues,
        NewsAppStart,
        ePersonal,
        eGeneral
    }

    public enum PageAnimation
    {
        None,
        FadeIn,
        SlideIn,
        Flip,
        BottomIn
    }

    /// <summary>
    /// Values step by 1000 from VeryHigh (1000) to VeryLow (5000), so an ascending sort by value
    /// puts VeryHigh first, and Undefined -1 sorts before all of them.
    /// </summary>
    public enum Priority
    {
        Undefined = -1,
        VeryHigh = 1000,
        High = 2000,
        Medium = 3000,
        Low = 4000,
        VeryLow = 5000
    }

    /// <summary>
    /// Three choices for a property update: only serializable properties, skip the serializable
    /// ones, or update all.
    /// </summary>
    public enum PropertyUpdateType
    {
        OnlySerializable,
        SkipSerializable,
        UpdateAll
    }
}
