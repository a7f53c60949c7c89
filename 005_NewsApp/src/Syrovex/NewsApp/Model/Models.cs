using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Model
{
    /// <summary>
    /// A story: live news from the web portal or a print story of an e-paper issue.
    /// </summary>
    public abstract partial class CStory : CExternalModel
    {
        public string Heading { get; set; } = string.Empty;
        public string Teaser { get; set; } = string.Empty;
        public DateTime PubDate { get; set; }

        [JsonIgnore]
        public bool OnWatchList { get; set; }

        public abstract FDLogType GetLogType();
    }

    [Table("LiveNewsStory")]
    public partial class CLiveNewsStory : CStory
    {
        public int TopicId { get; set; }
        public string Url { get; set; } = string.Empty;

        [Ignore, JsonIgnore]
        public List<CImage> Images { get; set; } = new();

        public override FDLogType GetLogType() => FDLogType.WebStory;
    }

    [Table("PrintStory")]
    public partial class CPrintStory : CStory
    {
        [Indexed]
        public int IssueId { get; set; }
        public int PageId { get; set; }

        [Ignore, JsonIgnore]
        public List<CImage> Images { get; set; } = new();

        public override FDLogType GetLogType() => FDLogType.PrintStory;
    }

    /// <summary>
    /// Where a print story stands on a page.
    /// </summary>
    [Table("PrintStoryInfo")]
    public partial class CPrintStoryInfo : CBaseModel
    {
        public int PrintStoryId { get; set; }
        [Indexed]
        public int IssueId { get; set; }
        [Indexed]
        public int PageId { get; set; }
        public ImageType ImageType { get; set; }
        public string ImagePath { get; set; } = string.Empty;
    }

    /// <summary>
    /// An image of a story or a page, of one ImageType, stored at Path.
    /// </summary>
    [Table("Image")]
    public partial class CImage : CBaseModel
    {
        [Indexed]
        public int StoryId { get; set; }
        [Indexed]
        public int PageId { get; set; }
        public FDLogType LogType { get; set; }
        public ImageType ImageType { get; set; }
        public string Path { get; set; } = string.Empty;
        public bool IsMainImage { get; set; }
    }

    /// <summary>
    /// A section of the live-news navigation; sub items point at their parent.
    /// </summary>
    [Table("NavItem")]
    public partial class CNavItem : CBaseModel
    {
        public int ParentId { get; set; }
        public string Name { get; set; } = string.Empty;
        public int Sort { get; set; }
        public bool Active { get; set; }
        public bool Notify { get; set; }

        [Ignore, JsonIgnore]
        public List<CNavItem> Children { get; set; } = new();
    }

    [Table("Video")]
    public partial class CVideo : CBaseModel
    {
        [Indexed]
        public int PrintStoryId { get; set; }
        public string PreviewPath { get; set; } = string.Empty;
        public string Heading { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// In seconds.
        /// </summary>
        public int Duration { get; set; }
        public string VideoUrl { get; set; } = string.Empty;
    }

    [Table("Edition")]
    public partial class CEdition : CBaseModel
    {
        public string Name { get; set; } = string.Empty;
        public string DisplayName { get; set; } = string.Empty;
        public string EditionTitle { get; set; } = string.Empty;
        public string CustId { get; set; } = string.Empty;
        public string Usage { get; set; } = string.Empty;
        public string State { get; set; } = string.Empty;
        public DateTime LastIssueUpdate { get; set; }

        /// <summary>
        /// The edition the user reads.
        /// </summary>
        [JsonIgnore]
        public bool IsActive { get; set; }
        [JsonIgnore]
        public bool IsDownloading { get; set; }
        [JsonIgnore]
        public bool IsDownloaded { get; set; }
        public bool IsAuthentificationActive { get; set; }

        /// <summary>
        /// The issue view fades the tapped edition out and in again.
        /// </summary>
        [Ignore, JsonIgnore]
        public double Opacity { get; set; } = 1.0;
    }

    [Table("Issue")]
    public partial class CIssue : CBaseModel
    {
        [Indexed]
        public int EditionId { get; set; }
        public string Name { get; set; } = string.Empty;
        public DateTime PubDate { get; set; }
        public string PageIdVersionList { get; set; } = string.Empty;
        public int NbSupplements { get; set; }
        public bool NotPermitted { get; set; }
        public bool HasAccess { get; set; }
        /// <summary>
        /// The issue's supplements as the server sends them with the issue; kept in the Supplement table.
        /// </summary>
        [Ignore]
        public List<CSupplement> Supplements { get; set; } = new();

        [JsonIgnore]
        public string CoverThumbPath { get; set; } = string.Empty;
        [JsonIgnore]
        public bool Downloaded { get; set; }
        [JsonIgnore]
        public DateTime LastDownload { get; set; }
        [JsonIgnore]
        public bool Permanent { get; set; }

        [Ignore, JsonIgnore]
        public string ThumbPath => CoverThumbPath;
        [Ignore, JsonIgnore]
        public string Date => PubDate.ToShortDateString();
        [Ignore, JsonIgnore]
        public bool HasSupplements => NbSupplements > 0;
        [Ignore, JsonIgnore]
        public string NbSupplementsShort => NbSupplements > 9 ? "9+" : NbSupplements.ToString();
    }

    [Table("Page")]
    public partial class CPage : CBaseModel
    {
        [Indexed]
        public int IssueId { get; set; }
        public int PageNo { get; set; }
        public string Name { get; set; } = string.Empty;
        public int Version { get; set; }

        [JsonIgnore]
        public string ThumbPath { get; set; } = string.Empty;
        [JsonIgnore]
        public string PdfPath { get; set; } = string.Empty;
        [JsonIgnore]
        public bool Downloaded { get; set; }
        [JsonIgnore]
        public DateTime ThumbValidUntil { get; set; }
    }

    /// <summary>
    /// Whether an object (print story, picture, video) stands on a page of an issue.
    /// </summary>
    [Table("PageOnIssue")]
    public partial class CPageOnIssue : CBaseModel
    {
        [Indexed]
        public int IssueId { get; set; }
        [Indexed]
        public int PageId { get; set; }
        public int PageNo { get; set; }
        public FDLogType ChildLogType { get; set; }
        public int ChildId { get; set; }
    }

    [Table("Supplement")]
    public partial class CSupplement : CBaseModel, ISupplement
    {
        [Indexed]
        public int IssueId { get; set; }
        public string Name { get; set; } = string.Empty;
        public DateTime Date { get; set; }
        public long Size { get; set; }
        public bool HasAccess { get; set; }
        public string NoAccessMessage { get; set; } = string.Empty;

        [JsonIgnore]
        public string ThumbPath { get; set; } = string.Empty;
        [JsonIgnore]
        public string Path { get; set; } = string.Empty;
        [JsonIgnore]
        public bool Downloaded { get; set; }
        [JsonIgnore]
        public bool Permanent { get; set; }
        /// <summary>
        /// Selection is off unless a screen turns it on, so a tap opens the supplement.
        /// </summary>
        [JsonIgnore]
        public bool Enabled { get; set; }
        [JsonIgnore]
        public bool Checked { get; set; }
    }

    /// <summary>
    /// The signed-in user and the tokens of the SSO login.
    /// </summary>
    [Table("Login")]
    public partial class CLogin : CBaseModel
    {
        public string AccessToken { get; set; } = string.Empty;
        public string RefreshToken { get; set; } = string.Empty;
        public string IdToken { get; set; } = string.Empty;
        public string SessionGuid { get; set; } = string.Empty;
        public DateTime ExpiryDate { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string FirstName { get; set; } = string.Empty;
        public string LastName { get; set; } = string.Empty;
        public string UserGuid { get; set; } = string.Empty;

        public void SetExpiryDate(int nExpiresInSeconds) => ExpiryDate = DateTime.Now.AddSeconds(nExpiresInSeconds);

        [Ignore]
        public bool LoggedIn => !string.IsNullOrEmpty(AccessToken);

        [Ignore]
        public bool Expired => ExpiryDate < DateTime.Now;
    }

    [Table("Settings")]
    public partial class CSettings : CBaseModel
    {
        /// <summary>
        /// Days a downloaded issue is kept.
        /// </summary>
        public int EPaperStorageTime { get; set; } = 7;
        public SpeechRate SpeechPlayerRate { get; set; } = SpeechRate.Medium;
        public MobileDownloadMode MobileDownloadMode { get; set; } = MobileDownloadMode.All;
        public bool StartWithLiveNews { get; set; }
        public bool PersonalizationEnabled { get; set; }
        public bool AutoSlide { get; set; }
        public bool SupplementsInMyIssues { get; set; }
        public bool PushBreakingNews { get; set; }
        public bool PushMyTopics { get; set; }
        /// <summary>
        /// The editions whose new issues are pushed, comma-separated ids.
        /// </summary>
        public string PushEditionIds { get; set; } = string.Empty;
        public bool TutorialShown { get; set; }
        public bool AccountsPermissionAsked { get; set; }
        public string SystemUser { get; set; } = string.Empty;
    }

    /// <summary>
    /// When the background jobs last ran.
    /// </summary>
    [Table("System")]
    public partial class CSystem : CBaseModel
    {
        public DateTime EPaperEditionLastUpdate { get; set; }
        public DateTime MaintenanceLastRun { get; set; }
        public DateTime LiveNewsLocalitiesLastUpdate { get; set; }
        public DateTime LiveNewsSectionsLastUpdate { get; set; }
        public DateTime LiveNewsTopicsLastUpdate { get; set; }
    }

    /// <summary>
    /// The server's part of the configuration (RequestAction.Configuration).
    /// </summary>
    [Table("NewsAppConfiguration")]
    public partial class CNewsAppConfiguration : CBaseModel
    {
        public string SsoRetransferUrl { get; set; } = string.Empty;
        public string SsoUserInfoUrl { get; set; } = string.Empty;
    }

    [Table("InternetTag")]
    public partial class CInternetTag : CBaseModel
    {
        public string DisplayName { get; set; } = string.Empty;
        public string Icon { get; set; } = string.Empty;
    }

    /// <summary>
    /// A live tile of the start page.
    /// </summary>
    [Table("LiveNewsModule")]
    public partial class CLiveNewsModule : CBaseModel
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// The section chosen for this tile while the tiles are edited.
        /// </summary>
        [Ignore, JsonIgnore]
        public CLiveTileSection Section { get; set; }
    }
}
