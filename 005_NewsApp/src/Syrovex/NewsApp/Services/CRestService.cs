/*
 * Queues REST calls to the controller and runs them with bounded parallelism. Every public request
 * method ends in Enqueue, which discards a call at once when the mobile download rules forbid it;
 * otherwise it wraps Send in a queue item and calls Pump. Pump takes the item with the lowest
 * effective priority under m_oLock and starts it, and each finished item frees its slot and pumps
 * again. Send builds the HTTP message, adds the bearer token when asked, and turns the answer into
 * the typed item for OnSuccess or a message for OnError. The Adjust methods change the state that
 * GetEffectivePriority reads at every pick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// Sends the REST actions to the controller: ControllerUrl/&lt;action&gt; with the parameters as
    /// query (GET) or form (POST), the bearer token of the login when asked to check it, and reads
    /// the answer (raw bytes for byte[], the CRequestData envelope for actions that support it,
    /// else text or JSON). Requests wait in a queue ordered by priority; at most
    /// MaxParallelDownloads run at once.
    /// </summary>
    public class CRestService : IRestService
    {
        /// <summary>
        /// Moves a request ahead of the others when it belongs to what the user looks at.
        /// </summary>
        private const int c_nPreferredBonus = 500;

        /// <summary>
        /// One waiting request. Execute performs the send and completes the Task that Enqueue
        /// returned, whatever the outcome.
        /// </summary>
        private class CQueueItem
        {
            public int QueueId;
            public int Priority;
            /// <summary>
            /// Taken from m_nSequence when the item is queued, so items with equal effective
            /// priority start in the order they were queued.
            /// </summary>
            public long Sequence;
            public DownloadType DownloadType;
            public int EditionId = Values.InvalidId;
            public int IssueId = Values.InvalidId;
            public Func<Task> Execute;
        }

        private readonly IDataService m_oDataService;
        /// <summary>
        /// A single client is shared by all requests, so the 60-second timeout applies to each
        /// send.
        /// </summary>
        private readonly HttpClient m_oHttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        /// <summary>
        /// Guards the queue, m_nRunning, m_nSequence, the live-news mode and the current edition
        /// and issue. m_nLastQueueId is changed only through Interlocked.
        /// </summary>
        private readonly object m_oLock = new object();
        private readonly List<CQueueItem> m_oQueue = new List<CQueueItem>();
        private int m_nRunning;
        private int m_nLastQueueId;
        private long m_nSequence;
        private bool m_bLiveNewsMode;
        private int m_kCurrentEditionId = Values.InvalidId;
        private int m_kCurrentIssueId = Values.InvalidId;

        public CRestService(IDataService oDataService)
        {
            m_oDataService = oDataService;
        }

        /// <summary>
        /// Values below 1 are treated as 1 by Pump.
        /// </summary>
        public long MaxParallelDownloads { get; set; } = 4;

        #region IRestService
        public Task<int> Request<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eDownloadMethod, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            return Request(oLoginService, strControllerUrl, bCheckAccessToken, eDownloadMethod, eDownloadMethod.GetPriority(), eDownloadMethod.AllowOnDownloadMode(), eDownloadMethod.IsNoCache(), OnSuccess, OnDiscard, OnError, arrParams);
        }

        public Task<int> Request<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eDownloadMethod, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            return Enqueue(oLoginService, strControllerUrl, Values.InvalidId, Values.InvalidId, bCheckAccessToken, eDownloadMethod, nPriority, eAllowOnDownloadMode, bNoCache, OnSuccess, OnDiscard, OnError, arrParams);
        }

        public Task<int> EPaperRequest<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kEPaperId, bool bCheckAccessToken, RequestAction eDownloadMethod, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            return EPaperRequest(oLoginService, strControllerUrl, kEditionId, kEPaperId, bCheckAccessToken, eDownloadMethod, eDownloadMethod.GetPriority(), eDownloadMethod.AllowOnDownloadMode(), eDownloadMethod.IsNoCache(), OnSuccess, OnDiscard, OnError, arrParams);
        }

        public Task<int> EPaperRequest<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kEPaperId, bool bCheckAccessToken, RequestAction eDownloadMethod, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            // The edition and issue go first, followed by the caller's parameters. A caller
            // parameter with the same key is sent as well, not replaced.
            CRequestParam[] arrAllParams = new[] { new CRequestParam("kEditionId", kEditionId.ToString()), new CRequestParam("kIssueId", kEPaperId.ToString()) }
                .Concat(arrParams ?? Array.Empty<CRequestParam>()).ToArray();
            return Enqueue(oLoginService, strControllerUrl, kEditionId, kEPaperId, bCheckAccessToken, eDownloadMethod, nPriority, eAllowOnDownloadMode, bNoCache, OnSuccess, OnDiscard, OnError, arrAllParams);
        }

        /// <summary>
        /// Requests of this edition, and more so of this issue, go first from now on.
        /// </summary>
        public void AdjustEPaperPriorities(int kCurrentEditionId, int kCurrentIssueId)
        {
            lock (m_oLock)
            {
                m_kCurrentEditionId = kCurrentEditionId;
                m_kCurrentIssueId = kCurrentIssueId;
            }
        }

        /// <summary>
        /// Live-news requests go first in live-news mode, e-paper requests otherwise.
        /// </summary>
        public void AdjustDownloadTypePriorities(bool bLiveNewsMode)
        {
            lock (m_oLock)
                m_bLiveNewsMode = bLiveNewsMode;
        }
        #endregion

        #region Queue
        private Task<int> Enqueue<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kIssueId, bool bCheckAccessToken, RequestAction eAction, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, CRequestParam[] arrParams)
        {
            // Each call gets a new id, even one that is discarded.
            int nQueueId = Interlocked.Increment(ref m_nLastQueueId);
            // A discarded call reports through OnDiscard synchronously and returns an already
            // completed Task with its id. Neither OnSuccess nor OnError runs for it.
            if (!MayDownload(eAction, eAllowOnDownloadMode))
            {
                OnDiscard?.Invoke(eAction);
                return Task.FromResult(nQueueId);
            }

            // With RunContinuationsAsynchronously, awaiters of the returned Task do not continue
            // inline on the worker that finishes the send.
            TaskCompletionSource<int> oDone = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
            CQueueItem oItem = new CQueueItem
            {
                QueueId = nQueueId,
                Priority = nPriority,
                DownloadType = eAction.GetDownloadType(),
                EditionId = kEditionId,
                IssueId = kIssueId,
                Execute = async () =>
                {
                    try
                    {
                        // Send reports its own failures through OnError. The finally block still
                        // completes the Task if OnSuccess throws.
                        await Send(oLoginService, strControllerUrl, bCheckAccessToken, eAction, bNoCache, OnSuccess, OnError, arrParams ?? Array.Empty<CRequestParam>());
                    }
                    finally
                    {
                        oDone.TrySetResult(nQueueId);
                    }
                }
            };

            lock (m_oLock)
            {
                // The sequence is incremented under the same lock as the Add, so sequence order
                // matches queue order.
                oItem.Sequence = ++m_nSequence;
                m_oQueue.Add(oItem);
            }
            // The request starts here at once if a slot is free; otherwise it waits until a
            // running request finishes and pumps again.
            Pump();
            return oDone.Task;
        }

        /// <summary>
        /// Starts waiting requests while fewer than MaxParallelDownloads run.
        /// </summary>
        private void Pump()
        {
            while (true)
            {
                CQueueItem oNext;
                lock (m_oLock)
                {
                    // For example, with MaxParallelDownloads at 4 and four requests running,
                    // nothing starts until one of them finishes.
                    if (m_oQueue.Count == 0 || m_nRunning >= Math.Max(1, MaxParallelDownloads))
                        return;
                    // Effective priorities are recomputed at every pick, so later Adjust calls
                    // also reorder requests that are already queued. Lower numbers go first.
                    oNext = m_oQueue.OrderBy(GetEffectivePriority).ThenBy(oItem => oItem.Sequence).First();
                    m_oQueue.Remove(oNext);
                    m_nRunning++;
                }

                // The lock is released before the send starts. ContinueWith runs whether Execute
                // succeeds or faults, so the slot is always freed and the queue pumped again.
                Task.Run(oNext.Execute).ContinueWith(_ =>
                {
                    lock (m_oLock)
                        m_nRunning--;
                    Pump();
                });
            }
        }

        private int GetEffectivePriority(CQueueItem oItem)
        {
            int nPriority = oItem.Priority;
            // Each match subtracts 500. For example, an e-paper item of priority 100 outside
            // live-news mode, of the current edition and issue, gets 100 − 1500 = −1400 and goes
            // ahead of an unmatched item of priority −1000.
            if ((m_bLiveNewsMode && oItem.DownloadType == DownloadType.LiveNews) || (!m_bLiveNewsMode && oItem.DownloadType == DownloadType.EPaper))
                nPriority -= c_nPreferredBonus;
            if (oItem.EditionId != Values.InvalidId && oItem.EditionId == m_kCurrentEditionId)
                nPriority -= c_nPreferredBonus;
            if (oItem.IssueId != Values.InvalidId && oItem.IssueId == m_kCurrentIssueId)
                nPriority -= c_nPreferredBonus;
            return nPriority;
        }

        /// <summary>
        /// On a mobile connection an action is sent only when the user's download mode reaches the
        /// mode it needs, or when it ignores the Wi-Fi restriction.
        /// </summary>
        private bool MayDownload(RequestAction eAction, MobileDownloadMode eAllowOnDownloadMode)
        {
            if (eAction.IgnoresWifiRestriction() || !IsOnMobileConnection())
                return true;
            // Without a data service or stored settings, the user's mode is taken as All.
            MobileDownloadMode eUserMode = m_oDataService?.LoadFirst<CSettings>()?.MobileDownloadMode ?? MobileDownloadMode.All;
            return eUserMode >= eAllowOnDownloadMode;
        }

        private static bool IsOnMobileConnection()
        {
            try
            {
                IEnumerable<ConnectionProfile> oProfiles = Connectivity.Current.ConnectionProfiles;
                // Only a cellular-only connection counts as mobile. Cellular together with Wi-Fi
                // or Ethernet does not.
                return oProfiles.Contains(ConnectionProfile.Cellular) && !oProfiles.Contains(ConnectionProfile.WiFi) && !oProfiles.Contains(ConnectionProfile.Ethernet);
            }
            catch (Exception)
            {
                // No platform connectivity service (off a device): no mobile connection.
                return false;
            }
        }
        #endregion

        #region HTTP
        private async Task Send<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eAction, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<string> OnError, CRequestParam[] arrParams)
        {
            TDownloadItem oItem;
            try
            {
                using HttpRequestMessage oRequest = BuildRequest(strControllerUrl, eAction, arrParams);
                if (bNoCache)
                    oRequest.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true, NoStore = true };
                if (bCheckAccessToken)
                {
                    string strToken = await GetAccessToken(oLoginService);
                    if (!string.IsNullOrEmpty(strToken))
                        oRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", strToken);
                }

                using HttpResponseMessage oResponse = await m_oHttpClient.SendAsync(oRequest);
                if (!oResponse.IsSuccessStatusCode)
                {
                    // For example, "ActionName: 404 Not Found"; the body is not read.
                    OnError?.Invoke($"{eAction}: {(int)oResponse.StatusCode} {oResponse.ReasonPhrase}");
                    return;
                }

                // byte[] is checked first, so raw bytes are returned even for actions that use the
                // CRequestData envelope.
                if (typeof(TDownloadItem) == typeof(byte[]))
                {
                    oItem = (TDownloadItem)(object)await oResponse.Content.ReadAsByteArrayAsync();
                }
                else
                {
                    string strBody = await oResponse.Content.ReadAsStringAsync();
                    if (eAction.SupportsRequestData())
                    {
                        CRequestData<TDownloadItem> oRequestData = JsonConvert.DeserializeObject<CRequestData<TDownloadItem>>(strBody);
                        // A body that deserializes to null, or an envelope marked as failed, goes
                        // to OnError with the server's message or "ActionName: empty answer".
                        if (oRequestData == null || !oRequestData.Succeeded)
                        {
                            OnError?.Invoke(oRequestData?.Message ?? $"{eAction}: empty answer");
                            return;
                        }
                        oItem = oRequestData.Content;
                    }
                    else if (typeof(TDownloadItem) == typeof(string))
                    {
                        oItem = (TDownloadItem)(object)strBody;
                    }
                    else
                    {
                        oItem = JsonConvert.DeserializeObject<TDownloadItem>(strBody);
                    }
                }
            }
            catch (Exception oEx)
            {
                CNewsTool.WriteLine($"{eAction}: {oEx.Message}", false, nameof(Send));
                OnError?.Invoke(oEx.Message);
                return;
            }

            // This runs outside the try, so an exception thrown by OnSuccess is not turned into
            // OnError.
            OnSuccess?.Invoke(oItem);
        }

        private static HttpRequestMessage BuildRequest(string strControllerUrl, RequestAction eAction, CRequestParam[] arrParams)
        {
            string strUrl = (strControllerUrl ?? string.Empty).TrimEnd('/') + "/" + eAction;
            IEnumerable<KeyValuePair<string, string>> oParams = arrParams.Select(oParam => new KeyValuePair<string, string>(oParam.Key, oParam.Value ?? string.Empty));

            if (eAction.GetHttpMethod() == Util.HttpMethod.Post)
            {
                return new HttpRequestMessage(System.Net.Http.HttpMethod.Post, strUrl) { Content = new FormUrlEncodedContent(oParams) };
            }

            // Keys and values are escaped, with null values sent as empty. For example, edition 5
            // and issue 7 give "?kEditionId=5&kIssueId=7"; without parameters no "?" is added.
            string strQuery = string.Join("&", oParams.Select(oParam => $"{Uri.EscapeDataString(oParam.Key)}={Uri.EscapeDataString(oParam.Value)}"));
            return new HttpRequestMessage(System.Net.Http.HttpMethod.Get, strQuery.Length > 0 ? $"{strUrl}?{strQuery}" : strUrl);
        }

        /// <summary>
        /// The stored access token; an expired one is renewed through the login service first.
        /// </summary>
        private async Task<string> GetAccessToken(ILoginService oLoginService)
        {
            CLogin oLogin = m_oDataService?.LoadFirst<CLogin>();
            if (oLogin == null || !oLogin.LoggedIn)
                return string.Empty;
            if (oLogin.Expired && oLoginService != null)
                oLogin = await oLoginService.RefreshToken() ?? oLogin;
            return oLogin.AccessToken;
        }
        #endregion
    }
}
