/*
 * Keeps the e-paper local by calling the controller through IRestService and writing the answers
 * to IDataService and to files in a per-issue folder. Editions, issues and supplements are
 * refreshed with the app's own fields (active flag, download state, thumb paths, marks) taken over
 * from the stored rows, and pages the same way while their version is unchanged. Requests and
 * downloads are started without awaiting them and handed to LogExceptions; downloads report
 * through a notifier returned at once and through callbacks held per event in CCallbacks.
 * m_oIssuesLock keeps the storing of refreshed issues from interleaving with the save of an
 * issue's download result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// Keeps the e-paper in the local database and files: editions, their issues with cover
    /// thumbs and access, the pages of an issue, and the PDFs of downloaded issues and
    /// supplements. Listeners register a callback per event under their subscriber id.
    /// </summary>
    public class CEPaperDownloader : IEPaperDownloader
    {
        /// <summary>
        /// The controller's image type of a page as PDF.
        /// </summary>
        private const string c_strPdfImageType = "9";

        /// <summary>
        /// One callback per subscriber for an event.
        /// </summary>
        private class CCallbacks<TCallback> where TCallback : Delegate
        {
            /// <summary>
            /// Keyed by subscriber id, so registering again under the same id replaces the earlier
            /// callback.
            /// </summary>
            private readonly Dictionary<int, TCallback> m_oCallbacks = new Dictionary<int, TCallback>();

            public void Register(int nSubscriberId, TCallback fnCallback)
            {
                // The dictionary itself is the lock, shared by Register, Unregister and the
                // snapshot in Invoke.
                lock (m_oCallbacks)
                    m_oCallbacks[nSubscriberId] = fnCallback;
            }

            public void Unregister(int nSubscriberId)
            {
                lock (m_oCallbacks)
                    m_oCallbacks.Remove(nSubscriberId);
            }

            public void Invoke(Action<TCallback> fnInvoke)
            {
                List<TCallback> oCallbacks;
                lock (m_oCallbacks)
                    oCallbacks = m_oCallbacks.Values.ToList();
                foreach (TCallback fnCallback in oCallbacks)
                {
                    try
                    {
                        // An exception from one callback is logged and the rest still run.
                        fnInvoke(fnCallback);
                    }
                    catch (Exception oEx)
                    {
                        CNewsTool.WriteLine(oEx.ToString(), false, nameof(CEPaperDownloader));
                    }
                }
            }
        }

        private readonly IRestService m_oRestService;
        private readonly IDataService m_oDataService;
        private readonly ILoginService m_oLoginService;
        // Keeps a refresh of the issues from writing back an issue's older download state.
        private readonly object m_oIssuesLock = new object();

        private readonly CCallbacks<Action<bool>> m_oEditionsUpdated = new();
        private readonly CCallbacks<Action<CIssue>> m_oIssueUpdated = new();
        private readonly CCallbacks<Action<CIssue>> m_oSupplementThumbsLoaded = new();
        private readonly CCallbacks<Action<int, int>> m_oIssueUpdateFinished = new();
        private readonly CCallbacks<Action<int, bool>> m_oIssueAccessChanged = new();
        private readonly CCallbacks<Action<int, CPage>> m_oPagePdfLoaded = new();
        private readonly CCallbacks<Action<int, CPage>> m_oPageContentLoaded = new();
        private readonly CCallbacks<Action<int, CPage>> m_oPageImagesLoaded = new();
        private readonly CCallbacks<Action<CIssue, int>> m_oIssueDownloadFinished = new();
        private readonly CCallbacks<Action<ISupplement, int, int, int>> m_oSupplementPdfLoaded = new();
        private readonly CCallbacks<Action<ISupplement>> m_oSupplementDownloadFinished = new();

        public CEPaperDownloader(IRestService oRestService, IDataService oDataService, ILoginService oLoginService)
        {
            m_oRestService = oRestService;
            m_oDataService = oDataService;
            m_oLoginService = oLoginService;
        }

        /// <summary>
        /// Read anew on each request, so a changed controller URL applies at once.
        /// </summary>
        private static string ControllerUrl => CNewsApp.GetControllerUrl();

        #region Editions and issues
        public void UpdateEPaperContent()
        {
            // UpdateIssues reads the stored edition list at call time, and the edition request
            // above has not necessarily finished by then.
            UpdateEditions(false, false);
            UpdateIssues(true, true, false, null);
        }

        /// <summary>
        /// Loads the editions unless they were loaded within their period of validity (or forced).
        /// The user's edition stays active; the first edition becomes active when none is, or when
        /// the default edition is forced.
        /// </summary>
        public void UpdateEditions(bool bForceUpdate, bool bForceUpdateDefaultEdition)
        {
            CSystem oSystem = m_oDataService.LoadFirst<CSystem>() ?? new CSystem();
            // The period is in minutes: with a period of 30, a last update 29 minutes ago still
            // counts as fresh; an empty edition table always forces a request.
            if (!bForceUpdate && oSystem.EPaperEditionLastUpdate.AddMinutes(AppConstants.EPaperEditionsPeriodOfValidity) > DateTime.Now
                && m_oDataService.LoadAll<CEdition>().Count > 0)
            {
                // Listeners hear true even when no request was made.
                m_oEditionsUpdated.Invoke(fn => fn(true));
                return;
            }

            m_oRestService.Request<List<CEdition>>(m_oLoginService, ControllerUrl, true, RequestAction.EPaperEditions, oEditions =>
            {
                // A null answer counts as empty, and SaveAll below then clears every stored
                // edition.
                oEditions ??= new List<CEdition>();
                Dictionary<int, CEdition> oStored = m_oDataService.LoadAll<CEdition>().ToDictionary(oEdition => oEdition.Id);
                foreach (CEdition oEdition in oEditions)
                {
                    if (oStored.TryGetValue(oEdition.Id, out CEdition oOld))
                    {
                        // Forcing the default edition drops every kept active flag, so the first
                        // edition becomes active below.
                        oEdition.IsActive = oOld.IsActive && !bForceUpdateDefaultEdition;
                        oEdition.IsDownloading = oOld.IsDownloading;
                        oEdition.IsDownloaded = oOld.IsDownloaded;
                        oEdition.LastIssueUpdate = oOld.LastIssueUpdate;
                    }
                }
                // With editions 3, 7 and 9 and none active, edition 3 (first in the answer)
                // becomes active.
                if (oEditions.Count > 0 && !oEditions.Any(oEdition => oEdition.IsActive))
                    oEditions[0].IsActive = true;

                // Delete and insert run in one transaction: editions no longer sent disappear, and
                // the table matches the answer.
                m_oDataService.SaveAll(oEditions, true);
                oSystem.EPaperEditionLastUpdate = DateTime.Now;
                m_oDataService.Save(oSystem);
                m_oEditionsUpdated.Invoke(fn => fn(true));
            }, _ => m_oEditionsUpdated.Invoke(fn => fn(false)), _ => m_oEditionsUpdated.Invoke(fn => fn(false))).LogExceptions();
        }

        /// <summary>
        /// Loads the issues of one edition (or of all), keeping what the app knows of each issue;
        /// then loads missing cover thumbs (all when forced), removes expired downloads and checks
        /// the access when asked.
        /// </summary>
        public void UpdateIssues(bool bCheckPermission, bool bCheckExpired, bool bForceUpdateThumbs, int? kUpdateEditionId, CEPaperTimeMeasurement oMeasure = null)
        {
            // One edition when given, otherwise every stored edition, each with its own request.
            List<int> oEditionIds = kUpdateEditionId.HasValue ? new List<int> { kUpdateEditionId.Value }
                : m_oDataService.LoadAll<CEdition>().Select(oEdition => oEdition.Id).ToList();

            foreach (int kEditionId in oEditionIds)
            {
                // Start and Stop use the same key of action and edition id.
                oMeasure?.Start($"{RequestAction.EPaperIssues} {kEditionId}");
                m_oRestService.EPaperRequest<List<CIssue>>(m_oLoginService, ControllerUrl, kEditionId, Values.InvalidId, true, RequestAction.EPaperIssues, oIssues =>
                {
                    oMeasure?.Stop($"{RequestAction.EPaperIssues} {kEditionId}");
                    oIssues ??= new List<CIssue>();
                    // Under m_oIssuesLock so a download result saved meanwhile cannot fall between
                    // reading the stored rows and writing the merged ones.
                    lock (m_oIssuesLock)
                        SaveIssues(kEditionId, oIssues);
                    if (bCheckExpired)
                        DeleteExpiredIssues();
                    // Reported before thumbs and access checks, which continue in their own
                    // requests.
                    m_oIssueUpdateFinished.Invoke(fn => fn(kEditionId, oIssues.Count));

                    // A thumb is fetched when forced, when no path is stored, or when the file is
                    // gone.
                    foreach (CIssue oIssue in oIssues.Where(oIssue => bForceUpdateThumbs || string.IsNullOrEmpty(oIssue.CoverThumbPath) || !File.Exists(oIssue.CoverThumbPath)))
                        LoadIssueThumb(oIssue);
                    if (bCheckPermission)
                        UpdateIssuesAccess(oIssues);
                }, _ => m_oIssueUpdateFinished.Invoke(fn => fn(kEditionId, 0)), _ => m_oIssueUpdateFinished.Invoke(fn => fn(kEditionId, 0))).LogExceptions();
            }
        }

        private void SaveIssues(int kEditionId, List<CIssue> oIssues)
        {
            Dictionary<int, CIssue> oStored = m_oDataService.LoadWithFilter<CIssue>(nameof(CIssue.EditionId), kEditionId).ToDictionary(oIssue => oIssue.Id);
            foreach (CIssue oIssue in oIssues)
            {
                // The edition comes from the request, not from the answer.
                oIssue.EditionId = kEditionId;
                if (oStored.TryGetValue(oIssue.Id, out CIssue oOld))
                {
                    // The app's own state survives the refresh; all other fields come from the
                    // server.
                    oIssue.CoverThumbPath = oOld.CoverThumbPath;
                    oIssue.Downloaded = oOld.Downloaded;
                    oIssue.LastDownload = oOld.LastDownload;
                    oIssue.Permanent = oOld.Permanent;
                }
            }
            // Issues missing from the answer are not deleted.
            m_oDataService.InsertOrReplaceAll(oIssues);
            foreach (CIssue oIssue in oIssues)
                SaveSupplements(oIssue);

            // The edition's update time is stamped even for an empty answer.
            CEdition oEdition = m_oDataService.Load<CEdition>(kEditionId);
            if (oEdition != null)
            {
                oEdition.LastIssueUpdate = DateTime.Now;
                m_oDataService.Save(oEdition);
            }
        }

        /// <summary>
        /// The supplements that came with the issue, keeping what the app knows of each (its
        /// download, thumb and marks).
        /// </summary>
        private void SaveSupplements(CIssue oIssue)
        {
            Dictionary<int, ISupplement> oStored = m_oDataService.LoadSupplements(oIssue.Id).ToDictionary(oSupplement => oSupplement.Id);
            // A null list saves nothing; stored supplements missing from the answer stay.
            foreach (CSupplement oSupplement in oIssue.Supplements ?? new List<CSupplement>())
            {
                oSupplement.IssueId = oIssue.Id;
                if (oStored.TryGetValue(oSupplement.Id, out ISupplement oOld))
                {
                    // Keeps the app's download, file paths and marks; other fields come from the
                    // server.
                    oSupplement.ThumbPath = oOld.ThumbPath;
                    oSupplement.Path = oOld.Path;
                    oSupplement.Downloaded = oOld.Downloaded;
                    oSupplement.Permanent = oOld.Permanent;
                    oSupplement.Enabled = oOld.Enabled;
                    oSupplement.Checked = oOld.Checked;
                }
                m_oDataService.SaveSupplement(oSupplement);
            }
        }

        private void LoadIssueThumb(CIssue oIssue)
        {
            m_oRestService.EPaperRequest<byte[]>(m_oLoginService, ControllerUrl, oIssue.EditionId, oIssue.Id, true, RequestAction.EPaperIssueThumb, arrThumb =>
            {
                // An empty or failed answer leaves the stored thumb path as it was.
                if (arrThumb == null || arrThumb.Length == 0)
                    return;
                // Written as cover.jpg in the issue's folder, replacing an earlier file of that
                // name.
                oIssue.CoverThumbPath = WriteFile(oIssue.Id, "cover.jpg", arrThumb);
                m_oDataService.Save(oIssue);
                m_oIssueUpdated.Invoke(fn => fn(oIssue));
            }, null, null).LogExceptions();
        }

        /// <summary>
        /// Downloaded issues older than the storage time lose their files, unless kept for good.
        /// </summary>
        private void DeleteExpiredIssues()
        {
            // Storage time is in days; without a settings row, a new CSettings's default applies.
            int nKeepDays = m_oDataService.LoadFirst<CSettings>()?.EPaperStorageTime ?? new CSettings().EPaperStorageTime;
            // With a storage time of 7, an issue last downloaded 10 days ago loses its files and
            // one from 5 days ago keeps them; permanent issues always stay.
            foreach (CIssue oIssue in m_oDataService.GetDownloadedIssues(DateTime.MinValue).Where(oIssue => !oIssue.Permanent && oIssue.LastDownload.AddDays(nKeepDays) < DateTime.Now))
            {
                foreach (CPage oPage in m_oDataService.GetIssuePages(oIssue.Id))
                {
                    // Only page PDFs are removed; rows, cover thumbs and supplement files stay.
                    DeleteFile(oPage.PdfPath);
                    oPage.PdfPath = string.Empty;
                    oPage.Downloaded = false;
                    m_oDataService.Save(oPage);
                }
                oIssue.Downloaded = false;
                m_oDataService.Save(oIssue);
            }
        }

        public void UpdateIssuesAccess()
        {
            // Checks every stored issue, one request each.
            UpdateIssuesAccess(m_oDataService.LoadAll<CIssue>());
        }

        /// <summary>
        /// Asks the controller whether the user may read each issue; a change is stored and told.
        /// </summary>
        private void UpdateIssuesAccess(List<CIssue> oIssues)
        {
            foreach (CIssue oIssue in oIssues)
            {
                m_oRestService.EPaperRequest<bool>(m_oLoginService, ControllerUrl, oIssue.EditionId, oIssue.Id, true, RequestAction.EPaperIssueAccess, bHasAccess =>
                {
                    // The row is read again so changes made since the list was loaded are kept; if
                    // it is gone, the given issue is saved instead.
                    CIssue oStored = m_oDataService.Load<CIssue>(oIssue.Id) ?? oIssue;
                    // No change means no write and no callback.
                    if (oStored.HasAccess == bHasAccess)
                        return;
                    oStored.HasAccess = bHasAccess;
                    m_oDataService.Save(oStored);
                    m_oIssueAccessChanged.Invoke(fn => fn(oStored.Id, bHasAccess));
                }, null, null).LogExceptions();
            }
        }
        #endregion

        #region Pages and downloads
        /// <summary>
        /// Loads the issue's pages ("id:version,..." names the pages the app has); a page whose
        /// version changed must be downloaded again.
        /// </summary>
        public void UpdatePages(CIssue oIssue, string strPageIdVersionList)
        {
            // Not awaited; the pages end up in the database.
            LoadPages(oIssue, strPageIdVersionList).LogExceptions();
        }

        private async Task<List<CPage>> LoadPages(CIssue oIssue, string strPageIdVersionList)
        {
            List<CPage> oPages = null;
            await m_oRestService.EPaperRequest<List<CPage>>(m_oLoginService, ControllerUrl, oIssue.EditionId, oIssue.Id, true, RequestAction.EPaperPages,
                oAnswer => oPages = oAnswer, null, null, new CRequestParam("strPageIdVersionList", strPageIdVersionList ?? string.Empty));
            if (oPages == null)
                return m_oDataService.GetIssuePages(oIssue.Id);

            Dictionary<int, CPage> oStored = m_oDataService.GetIssuePages(oIssue.Id).ToDictionary(oPage => oPage.Id);
            foreach (CPage oPage in oPages)
            {
                oPage.IssueId = oIssue.Id;
                // With a changed version the page takes the server's values, so the old PDF and
                // thumb are not reused; their files are not deleted here.
                if (oStored.TryGetValue(oPage.Id, out CPage oOld) && oOld.Version == oPage.Version)
                {
                    oPage.PdfPath = oOld.PdfPath;
                    oPage.ThumbPath = oOld.ThumbPath;
                    oPage.Downloaded = oOld.Downloaded;
                    oPage.ThumbValidUntil = oOld.ThumbValidUntil;
                }
            }
            // Pages missing from the answer are not deleted.
            m_oDataService.InsertOrReplaceAll(oPages);
            // Read again so the result is sorted by PageNo and includes stored pages the answer
            // lacked.
            return m_oDataService.GetIssuePages(oIssue.Id);
        }

        /// <summary>
        /// Downloads the PDF of each page not yet stored; the notifier and the callbacks follow it.
        /// </summary>
        public CPageDownloadNotifier DownloadIssue(CIssue oIssue, CEPaperTimeMeasurement oMeasure = null)
        {
            // The page count starts at 0 and is set once the pages are known.
            CPageDownloadNotifier oNotifier = new CPageDownloadNotifier(oIssue, 0);
            DownloadIssueAsync(oIssue, oNotifier, oMeasure).LogExceptions();
            return oNotifier;
        }

        private async Task DownloadIssueAsync(CIssue oIssue, CPageDownloadNotifier oNotifier, CEPaperTimeMeasurement oMeasure)
        {
            try
            {
                oMeasure?.Start(nameof(DownloadIssue));
                List<CPage> oPages = m_oDataService.GetIssuePages(oIssue.Id);
                if (oPages.Count == 0)
                    oPages = await LoadPages(oIssue, string.Empty);
                oNotifier.PageCount = oPages.Count;

                // All pages are requested at the same time.
                await Task.WhenAll(oPages.Select(oPage => DownloadPage(oIssue, oPage, oNotifier)));

                // Downloaded only when there are pages and every one of them has its PDF; zero
                // pages gives false.
                oIssue.Downloaded = oPages.Count > 0 && oPages.All(oPage => oPage.Downloaded);
                // Set even when pages failed, so the expiry in DeleteExpiredIssues counts from
                // this attempt.
                oIssue.LastDownload = DateTime.Now;
                // Shares m_oIssuesLock with SaveIssues so a refresh cannot overwrite this download
                // state with the old one.
                lock (m_oIssuesLock)
                    m_oDataService.Save(oIssue);
                oMeasure?.Stop(nameof(DownloadIssue));
                m_oIssueDownloadFinished.Invoke(fn => fn(oIssue, oNotifier.LoadedPages));
            }
            finally
            {
                // In finally, so the notifier finishes even when an exception escapes, which then
                // reaches LogExceptions.
                oNotifier.OnFinished();
            }
        }

        private async Task DownloadPage(CIssue oIssue, CPage oPage, CPageDownloadNotifier oNotifier)
        {
            // A page is fetched again only when it is not marked downloaded or its file is gone;
            // present pages are still reported below.
            if (!oPage.Downloaded || !File.Exists(oPage.PdfPath))
            {
                byte[] arrPdf = null;
                await m_oRestService.EPaperRequest<byte[]>(m_oLoginService, ControllerUrl, oIssue.EditionId, oIssue.Id, true, RequestAction.EPaperPageImage,
                    arrAnswer => arrPdf = arrAnswer, null, null, new CRequestParam("kPageId", oPage.Id.ToString()), new CRequestParam("nImageType", c_strPdfImageType));
                // A failed page is neither counted by the notifier nor reported to callbacks.
                if (arrPdf == null || arrPdf.Length == 0)
                    return;
                // Stored as <page id>.pdf in the issue's folder, replacing an earlier file of that
                // name.
                oPage.PdfPath = WriteFile(oIssue.Id, $"{oPage.Id}.pdf", arrPdf);
                oPage.Downloaded = true;
                m_oDataService.Save(oPage);
            }
            oNotifier.OnPageLoaded(oPage);
            m_oPagePdfLoaded.Invoke(fn => fn(oIssue.Id, oPage));
            // A viewer showing this page loads its PDF now.
            CNewsTool.SendMessage(new CEPaperPageUpdateMessage(oPage.PageNo));
        }

        public CSupplementDownloadNotifier DownloadSupplement(CIssue oIssue, ISupplement oSupplement)
        {
            CSupplementDownloadNotifier oNotifier = new CSupplementDownloadNotifier(oIssue, oSupplement);
            DownloadSupplementAsync(oIssue, oSupplement, oNotifier).LogExceptions();
            return oNotifier;
        }

        private async Task DownloadSupplementAsync(CIssue oIssue, ISupplement oSupplement, CSupplementDownloadNotifier oNotifier)
        {
            bool bSucceeded = false;
            try
            {
                byte[] arrPdf = null;
                await m_oRestService.EPaperRequest<byte[]>(m_oLoginService, ControllerUrl, oIssue.EditionId, oIssue.Id, true, RequestAction.SupplementPdf,
                    arrAnswer => arrPdf = arrAnswer, null, null, new CRequestParam("kSupplementId", oSupplement.Id.ToString()));
                // An empty or failed answer saves nothing and raises no callback; the notifier is
                // told false.
                if (arrPdf != null && arrPdf.Length > 0)
                {
                    oSupplement.Path = WriteFile(oIssue.Id, $"supplement_{oSupplement.Id}.pdf", arrPdf);
                    oSupplement.Downloaded = true;
                    m_oDataService.SaveSupplement(oSupplement);
                    m_oSupplementPdfLoaded.Invoke(fn => fn(oSupplement, oIssue.Id, 1, 1));
                    m_oSupplementDownloadFinished.Invoke(fn => fn(oSupplement));
                    bSucceeded = true;
                }
            }
            finally
            {
                // In finally, so the notifier always hears the outcome, false on an exception.
                oNotifier.OnFinished(bSucceeded);
            }
        }

        private static string WriteFile(int kIssueId, string strFileName, byte[] arrData)
        {
            // The file goes to EPaper/<issue id> under the personal folder and replaces any file
            // of that name.
            string strPath = Path.Combine(CFileTool.GetFullPersonalFolderPath(Path.Combine("EPaper", kIssueId.ToString())), strFileName);
            File.WriteAllBytes(strPath, arrData);
            return strPath;
        }

        private static void DeleteFile(string strPath)
        {
            // An empty path or an already missing file is skipped.
            if (!string.IsNullOrEmpty(strPath) && File.Exists(strPath))
                File.Delete(strPath);
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Each Register call replaces the earlier callback of that subscriber for the event.
        /// </summary>
        public void RegisterEditionsUpdatedCallback(int nSubscriberId, Action<bool> fnEditionsUpdatedCallback) => m_oEditionsUpdated.Register(nSubscriberId, fnEditionsUpdatedCallback);
        public void RegisterIssueUpdatedCallback(int nSubscriberId, Action<CIssue> fnIssueUpdatedCallback) => m_oIssueUpdated.Register(nSubscriberId, fnIssueUpdatedCallback);
        public void RegisterSupplementThumbsLoadedCallback(int nSubscriberId, Action<CIssue> fnSupplementThumbsLoadedCallback) => m_oSupplementThumbsLoaded.Register(nSubscriberId, fnSupplementThumbsLoadedCallback);
        public void RegisterIssueUpdateFinishedCallback(int nSubscriberId, Action<int, int> fnIssueUpdateFinished) => m_oIssueUpdateFinished.Register(nSubscriberId, fnIssueUpdateFinished);
        public void RegisterIssueAccessChangedCallback(int nSubscriberId, Action<int, bool> fnIssueAccessChanged) => m_oIssueAccessChanged.Register(nSubscriberId, fnIssueAccessChanged);
        public void RegisterPagePdfLoadedCallback(int nSubscriberId, Action<int, CPage> fnPageLoaded) => m_oPagePdfLoaded.Register(nSubscriberId, fnPageLoaded);
        public void RegisterPageContentLoadedCallback(int nSubscriberId, Action<int, CPage> fnPageLoaded) => m_oPageContentLoaded.Register(nSubscriberId, fnPageLoaded);
        public void RegisterPageImagesLoadedCallback(int nSubscriberId, Action<int, CPage> fnPageLoaded) => m_oPageImagesLoaded.Register(nSubscriberId, fnPageLoaded);
        public void RegisterIssueDownloadFinishedCallback(int nSubscriberId, Action<CIssue, int> fnIssueDownloadFinished) => m_oIssueDownloadFinished.Register(nSubscriberId, fnIssueDownloadFinished);
        public void RegisterSupplementPdfLoadedCallback(int nSubscriberId, Action<ISupplement, int, int, int> fnSupplementPdfLoaded) => m_oSupplementPdfLoaded.Register(nSubscriberId, fnSupplementPdfLoaded);
        public void RegisterSupplementDownloadFinishedCallback(int nSubscriberId, Action<ISupplement> fnSupplementDownloadFinished) => m_oSupplementDownloadFinished.Register(nSubscriberId, fnSupplementDownloadFinished);

        /// <summary>
        /// Unregistering an id that holds no callback does nothing.
        /// </summary>
        public void UnregisterEditionsUpdatedCallback(int nSubscriberId) => m_oEditionsUpdated.Unregister(nSubscriberId);
        public void UnregisterIssueUpdatedCallback(int nSubscriberId) => m_oIssueUpdated.Unregister(nSubscriberId);
        public void UnregisterSupplementThumbsLoadedCallback(int nSubscriberId) => m_oSupplementThumbsLoaded.Unregister(nSubscriberId);
        public void UnregisterIssueUpdateFinishedCallback(int nSubscriberId) => m_oIssueUpdateFinished.Unregister(nSubscriberId);
        public void UnregisterIssueAccessChangedCallback(int nSubscriberId) => m_oIssueAccessChanged.Unregister(nSubscriberId);
        public void UnregisterPagePdfLoadedCallback(int nSubscriberId) => m_oPagePdfLoaded.Unregister(nSubscriberId);
        public void UnregisterPageContentLoadedCallback(int nSubscriberId) => m_oPageContentLoaded.Unregister(nSubscriberId);
        public void UnregisterPageImagesLoadedCallback(int nSubscriberId) => m_oPageImagesLoaded.Unregister(nSubscriberId);
        public void UnregisterIssueDownloadFinishedCallback(int nSubscriberId) => m_oIssueDownloadFinished.Unregister(nSubscriberId);
        public void UnregisterSupplementPdfLoadedCallback(int nSubscriberId) => m_oSupplementPdfLoaded.Unregister(nSubscriberId);
        public void UnregisterSupplementDownloadFinishedCallback(int nSubscriberId) => m_oSupplementDownloadFinished.Unregister(nSubscriberId);
        #endregion
    }
}
