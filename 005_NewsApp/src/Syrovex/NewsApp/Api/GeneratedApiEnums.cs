/*
 * Declares the kinds of server request the news app can issue and the result codes a request can
 * end with. RequestResult is a plain int-backed status in which Invalid sits below zero, apart
 * from the success and failure codes. RequestAction gives every request kind a fixed number from 0
 * to 51 and attaches its settings as attributes: HTTP verb, priority, mobile download access,
 * download type, whether it accepts request data, and, on some members, no caching or ignoring the
 * Wi-Fi restriction. Changing how a request behaves therefore means editing the attributes on its
 * member rather than code in this file.
 */
using Syrovex.NewsApp.Attributes;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Api
{
/// <summary>
/// The base type is explicitly int. A default or freshly zeroed RequestResult equals 0 and so reads
/// as Succeeded, not Invalid, so an unset result looks like a success unless Invalid is assigned
/// explicitly.
/// </summary>
public enum RequestResult : int
{
	/// <summary>
	/// Invalid is the only negative code, so a test such as result &gt; Succeeded picks out just
	/// the two failure codes (UserUnkown = 1, Failed = 2) and excludes both success and Invalid.
	/// Any new code numbered above 2 would fall into that same range.
	/// </summary>
	Invalid = -1
	, Succeeded = 0
	, UserUnkown = 1
	, Failed = 2
}

/// <summary>
/// Every member has an explicit number, and the numbers run without gaps from Undefined = 0 to
/// PrintStoryView = 51, so a new action takes the next free number. Because the numbers are
/// explicit, moving a member within the list leaves its value unchanged, but renumbering one
/// changes it. If two names were given the same number they would share one value, and turning that
/// value back into a name, for example with ToString, would return only one of them. The comment
/// line above most members only repeats that member's name.
/// </summary>
public enum RequestAction
{
	/// <summary>
	/// Each member ends with a comma, and the attributes written above a name belong to that
	/// member. Keep a new member's attributes directly above its name. Undefined is value 0, so it
	/// is what a default or unassigned RequestAction holds, and it carries only a priority.
	/// </summary>
	[Priority(Priority.Undefined)]
	Undefined                                 = 0,

	/// <summary>
	/// Configuration carries the full attribute set that most members share. The members below vary
	/// as follows. Six use Post (LiveNewsUserPersonalization, SetLiveNewsUserPersonalization,
	/// SetModule, WatchList, AddToWatchList, RemoveFromWatchList), and the rest use Get.
	/// EPaperIssue has no Access attribute. Apart from Undefined, only UpdateUserClient,
	/// MayUseEPaper, BackupPurchasedIssues, IsActive, Deactivate and token lack
	/// SupportsRequestData. NoCache marks EPaperIssues, EPaperIssueThumbs and ModifiedIssuePages;
	/// C# treats it the same whether it shares the Access bracket or has its own line.
	/// IgnoreWifiRestriction marks Ping, IsActive, Deactivate, token, StartSession, EndSession and
	/// PrintStoryView. DownloadType does not always match the name prefix: EPaperIssueAccess and
	/// EPaperPageListThumbs are Common.
	/// </summary>
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	Configuration                           = 1,

	// PrintStoryXsl
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	PrintStoryXsl                           = 2,

	// Stories
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsStories                         = 3,
	// Story
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsStory                           = 4,
	// StoryUrl
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsStoryUrl                        = 5,
	// Localities
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsLocalities                      = 6,
	// Sections
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsSections                        = 7,
	// Topics
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsTopics                          = 8,
	// UserPersonalization
	[HttpMethod(HttpMethod.Post)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	LiveNewsUserPersonalization             = 9,
	// SetUserPersonalization
	[HttpMethod(HttpMethod.Post)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	SetLiveNewsUserPersonalization          = 10,
	// SearchInternetTags
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	SearchInternetTags                      = 11,

	// Modules
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	Modules                                 = 12,
	// SetModule
	[HttpMethod(HttpMethod.Post)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	SetModule                               = 13,

	// WatchList
	[HttpMethod(HttpMethod.Post)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	WatchList                               = 14,
	// AddToWatchList
	[HttpMethod(HttpMethod.Post)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	AddToWatchList                          = 15,
	// RemoveFromWatchList
	[HttpMethod(HttpMethod.Post)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	RemoveFromWatchList                     = 16,

	// UpdateUserClient
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.All)]
	[DownloadType(DownloadType.EPaper)]
	UpdateUserClient                        = 17,

	// MayUseEPaper
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.All)]
	[DownloadType(DownloadType.EPaper)]
	MayUseEPaper                            = 18,
	// NewsAppImage
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	NewsAppImage                            = 19,
	// LiveNewsImages
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.LiveNews)]
	LiveNewsImages                          = 20,

	// EPaperEditions
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperEditions                          = 21,
	// EPaperIssues
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Restricted), NoCache]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperIssues                            = 22,
	// EPaperIssue
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Low)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperIssue                             = 23,
	// EPaperIssueAccess
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	EPaperIssueAccess                       = 24,
	// EPaperIssueThumb
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperIssueThumb                        = 25,
	// EPaperIssueThumbs
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Restricted), NoCache]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperIssueThumbs                       = 26,
	// EPaperSupplementThumb
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperSupplementThumb                   = 27,
	// SupplementThumb
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	SupplementThumb                         = 28,
	// SupplementPdf
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	SupplementPdf                           = 29,
	// EPaperSupplementPage
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperSupplementPage                    = 30,
	// EPaperPages
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperPages                             = 31,
	// EPaperExpiredPages
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Low)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperExpiredPages                      = 32,
	// EPaperExpiredPageIds
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Low)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperExpiredPageIds                    = 33,
	// ModifiedIssuePages
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Low)]
	[Access(MobileDownloadMode.All)]
	[NoCache]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	ModifiedIssuePages                      = 34,
	// EPaperPageThumbs
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperPageThumbs                        = 35,
	// EPaperPageListThumbs
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Low)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.Common)]
	EPaperPageListThumbs                    = 36,
	// EPaperOnPage
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperOnPage                            = 37,
	// EPaperPageImage
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperPageImage                         = 38,
	// EPaperPicItems
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperPicItems                          = 39,
	// EPaperVideoPreviews
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperVideoPreviews                     = 40,
	// EPaperPrintStoryPic
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.High)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	EPaperPrintStoryPic                     = 41,
	// PageJpg2Pdf
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Restricted)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	PageJpg2Pdf                             = 42,

	// BackupPurchasedIssues
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.All)]
	[DownloadType(DownloadType.EPaper)]
	BackupPurchasedIssues                   = 43,
	// RestorePurchasedIssues
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.All)]
	[SupportsRequestData]
	[DownloadType(DownloadType.EPaper)]
	RestorePurchasedIssues                  = 44,

	// Ping
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryLow)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	Ping                                    = 45,

	// IsActive
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	IsActive                                = 46,
	// Deactivate
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	Deactivate                              = 47,
	// token
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.VeryHigh)]
	[Access(MobileDownloadMode.Nothing)]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	token                                   = 48,

	// StartSession
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	StartSession                            = 49,
	// EndSession
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	EndSession                              = 50,
	// PrintStoryView
	[HttpMethod(HttpMethod.Get)]
	[Priority(Priority.Medium)]
	[Access(MobileDownloadMode.Nothing)]
	[SupportsRequestData]
	[IgnoreWifiRestriction]
	[DownloadType(DownloadType.Common)]
	PrintStoryView                          = 51
}
}
