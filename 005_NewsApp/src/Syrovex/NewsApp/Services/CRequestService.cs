/*
 * Sends controller requests that nobody waits on through the REST service, with the login service
 * passed along, and keeps any request whose success callback never ran. Request and
 * ExecutePendingRequestsInQueue both go through Send, which puts a failed request back on the
 * shared list under the lock. A request therefore stays queued until a later send succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// Requests whose answer nobody waits for (watch list changes, story views): each is sent at
    /// once; one that fails stays in the queue until ExecutePendingRequestsInQueue sends it again.
    /// </summary>
    public class CRequestService : IRequestService
    {
        private class CPendingRequest
        {
            public string ControllerUrl;
            public RequestAction Action;
            public CRequestParam[] Params;
        }

        private readonly IRestService m_oRestService;
        private readonly ILoginService m_oLoginService;
        private readonly object m_oLock = new object();
        private readonly List<CPendingRequest> m_oPending = new List<CPendingRequest>();

        public CRequestService(IRestService oRestService, ILoginService oLoginService)
        {
            m_oRestService = oRestService;
            m_oLoginService = oLoginService;
        }

        public int PendingCount
        {
            get
            {
                lock (m_oLock)
                    return m_oPending.Count;
            }
        }

        public void Request(string strControllerUrl, RequestAction eDownloadMethod, params CRequestParam[] arrParams)
        {
            // A null params array becomes an empty one, so a queued request always has Params to
            // resend.
            Send(new CPendingRequest { ControllerUrl = strControllerUrl, Action = eDownloadMethod, Params = arrParams ?? Array.Empty<CRequestParam>() }).LogExceptions();
        }

        public void ExecutePendingRequestsInQueue()
        {
            List<CPendingRequest> oRequests;
            lock (m_oLock)
            {
                oRequests = m_oPending.ToList();
                // Clearing the list before sending keeps each request on it at most once per pass.
                // Send puts back only the requests that fail again, in the order they finish,
                // because the sends are not awaited one by one.
                m_oPending.Clear();
            }
            oRequests.ForEach(oRequest => Send(oRequest).LogExceptions());
        }

        private async Task Send(CPendingRequest oRequest)
        {
            bool bSent = false;
            await m_oRestService.Request<string>(m_oLoginService, oRequest.ControllerUrl, true, oRequest.Action,
                _ => bSent = true, null, strError => CNewsTool.WriteLine(strError, false, nameof(Request)), oRequest.Params);
            if (!bSent)
            {
                lock (m_oLock)
                    m_oPending.Add(oRequest);
            }
        }
    }
}
