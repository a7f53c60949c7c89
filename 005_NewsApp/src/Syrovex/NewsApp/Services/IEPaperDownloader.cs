/*
 * Drives ePaper content updates and downloads. It refreshes editions, issues, issue access and
 * pages, and starts issue and supplement downloads that return notifier objects. Subscribers
 * register a callback for each kind of progress event. Each of the eleven Register methods has an
 * Unregister counterpart keyed by the same subscriber id.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    public interface IEPaperDownloader : IMvvmService
    {
        void UpdateEPaperContent();
        void UpdateEditions(bool bForceUpdate, bool bForceUpdateDefaultEdition);
        /// <summary>
        /// kUpdateEditionId is nullable, and the time measurement object is optional with null as
        /// its default.
        /// </summary>
        void UpdateIssues(bool bCheckPermission, bool bCheckExpired, bool bForceUpdateThumbs, int? kUpdateEditionId, CEPaperTimeMeasurement oMeasure = null);
        void UpdateIssuesAccess();
        /// <summary>
        /// The page list is passed as one string, strPageIdVersionList, rather than as a
        /// collection.
        /// </summary>
        void UpdatePages(CIssue oIssue, string strPageIdVersionList);
        /// <summary>
        /// Returns a notifier object rather than the pages; DownloadSupplement likewise returns a
        /// supplement notifier.
        /// </summary>
        CPageDownloadNotifier DownloadIssue(CIssue oIssue, CEPaperTimeMeasurement oMeasure = null);
        CSupplementDownloadNotifier DownloadSupplement(CIssue oIssue, ISupplement oSupplement);
        /// <summary>
        /// Callbacks are keyed by an int subscriber id. Unregistering takes only that id, so a
        /// subscriber has to keep the id it registered with.
        /// </summary>
        void RegisterEditionsUpdatedCallback(int nSubscriberId, System.Action<bool> fnEditionsUpdatedCallback);
        void RegisterIssueUpdatedCallback(int nSubscriberId, System.Action<CIssue> fnIssueUpdatedCallback);
        void RegisterSupplementThumbsLoadedCallback(int nSubscriberId, System.Action<CIssue> fnSupplementThumbsLoadedCallback);
        void RegisterIssueUpdateFinishedCallback(int nSubscriberId, System.Action<int, int> fnIssueUpdateFinished);
        void RegisterIssueAccessChangedCallback(int nSubscriberId, System.Action<int, bool> fnIssueAccessChanged);
        /// <summary>
        /// The three page callbacks share the signature (int, CPage) and differ only in which load
        /// event they are registered for.
        /// </summary>
        void RegisterPagePdfLoadedCallback(int nSubscriberId, System.Action<int, CPage> fnPageLoaded);
        void RegisterPageContentLoadedCallback(int nSubscriberId, System.Action<int, CPage> fnPageLoaded);
        void RegisterPageImagesLoadedCallback(int nSubscriberId, System.Action<int, CPage> fnPageLoaded);
        void RegisterIssueDownloadFinishedCallback(int nSubscriberId, System.Action<CIssue, int> fnIssueDownloadFinished);
        /// <summary>
        /// The supplement PDF callback receives the supplement plus three int values.
        /// </summary>
        void RegisterSupplementPdfLoadedCallback(int nSubscriberId, System.Action<ISupplement, int, int, int> fnSupplementPdfLoaded);
        void RegisterSupplementDownloadFinishedCallback(int nSubscriberId, System.Action<ISupplement> fnSupplementDownloadFinished);
        void UnregisterEditionsUpdatedCallback(int nSubscriberId);
        void UnregisterIssueUpdatedCallback(int nSubscriberId);
        void UnregisterSupplementThumbsLoadedCallback(int nSubscriberId);
        void UnregisterIssueUpdateFinishedCallback(int nSubscriberId);
        void UnregisterIssueAccessChangedCallback(int nSubscriberId);
        void UnregisterPagePdfLoadedCallback(int nSubscriberId);
        void UnregisterPageContentLoadedCallback(int nSubscriberId);
        void UnregisterPageImagesLoadedCallback(int nSubscriberId);
        void UnregisterIssueDownloadFinishedCallback(int nSubscriberId);
        void UnregisterSupplementPdfLoadedCallback(int nSubscriberId);
        void UnregisterSupplementDownloadFinishedCallback(int nSubscriberId);
    }
}
