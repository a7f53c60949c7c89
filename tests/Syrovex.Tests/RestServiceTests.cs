/*
 * Checks CRestService against a LocalServer. An envelope with Result 0 hands its Content to the
 * success callback. Actions go out with the method, token and query their request actions define.
 * A refused envelope, an HTTP error and an unreachable host each reach the error callback instead.
 * Binary answers come back raw. With a single download slot, waiting requests are sent by
 * priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Xunit;

namespace Syrovex.Tests
{
    public class RestServiceTests
    {
        [Fact]
        public async Task EditionsComeBackThroughTheSuccessCallback()
        {
            using LocalServer oServer = new LocalServer((oRequest, _) => oRequest.Url.AbsolutePath == "/controller/EPaperEditions"
                ? LocalServer.Text("{\"Result\":0,\"Caption\":\"\",\"Message\":\"\",\"Content\":[{\"Id\":3,\"Name\":\"City\"},{\"Id\":4,\"Name\":\"Region\"}]}")
                : LocalServer.Text("", 404));
            // The data store passed in is where the service finds a login token; a new store has
            // none.
            CRestService oRest = new CRestService(new CDataService());

            List<CEdition> oEditions = null;
            string strError = null;
            // The action's name is added to the base URL as the last path segment, here
            // /controller/EPaperEditions.
            await oRest.Request<List<CEdition>>(null, oServer.BaseUrl + "controller", true, RequestAction.EPaperEditions,
                oAnswer => oEditions = oAnswer, null, strAnswer => strError = strAnswer);

            Assert.Null(strError);
            // Content is read into CEdition objects in the order the server sent them.
            Assert.Equal(new[] { "City", "Region" }, oEditions.Select(o => o.Name));
        }

        [Fact]
        public async Task ActionsAreSentAsTheirAttributesSayAndFailuresReachOnError()
        {
            using LocalServer oServer = new LocalServer((oRequest, _) => oRequest.Url.AbsolutePath switch
            {
                "/c/WatchList" => LocalServer.Text("{\"Result\":0,\"Content\":[{\"LogType\":863,\"Id\":9}]}"),
                "/c/EPaperIssues" => LocalServer.Text("{\"Result\":2,\"Message\":\"no access\",\"Content\":null}"),
                "/c/EPaperPageImage" => (200, new byte[] { 37, 80, 68, 70 }),
                _ => LocalServer.Text("broken", 500)
            });
            CDataService oData = new CDataService();
            // A login valid for another hour supplies the bearer token for the POST below.
            oData.Save(new CLogin { Id = 1, AccessToken = "tok", ExpiryDate = DateTime.Now.AddHours(1) });
            CRestService oRest = new CRestService(oData);
            string strUrl = oServer.BaseUrl + "c/";

            // WatchList is a POST action: its parameters go as a form, with the login's token.
            List<CStoryId> oWatchList = null;
            // The space in the value is form-encoded as a plus sign in the body.
            await oRest.Request<List<CStoryId>>(null, strUrl, true, RequestAction.WatchList, o => oWatchList = o, null, null,
                new CRequestParam("strUserGuid", "u 1"));
            Assert.Equal(FDLogType.WebStory, oWatchList.Single().LogType);
            var oPost = oServer.Requests.Single(o => o.PathAndQuery == "/c/WatchList");
            Assert.Equal(("POST", "Bearer tok", "strUserGuid=u+1"), (oPost.Method, oPost.Authorization, oPost.Body));

            // A refused envelope, an HTTP error and an unreachable server end in OnError, not OnSuccess.
            List<string> oErrors = new();
            bool bSuccess = false;
            // EPaperRequest puts the edition and issue ids into the query, -1 included, and a
            // Result of 2 turns the envelope's Message into the error text.
            await oRest.EPaperRequest<List<CIssue>>(null, strUrl, 3, -1, false, RequestAction.EPaperIssues, _ => bSuccess = true, null, oErrors.Add);
            // A 500 answer yields an error text that contains the status code.
            await oRest.Request<string>(null, strUrl, false, RequestAction.Modules, _ => bSuccess = true, null, oErrors.Add);
            // The third call goes to an address where the connection fails, so all three calls
            // have ended in the error callback and none in the success callback.
            await oRest.Request<string>(null, "http://127.0.0.1:1/c", false, RequestAction.Modules, _ => bSuccess = true, null, oErrors.Add);
            Assert.False(bSuccess);
            Assert.Equal(3, oErrors.Count);
            Assert.Equal("no access", oErrors[0]);
            Assert.Contains("500", oErrors[1]);
            Assert.Contains("kEditionId=3&kIssueId=-1", oServer.Requests.Single(o => o.PathAndQuery.StartsWith("/c/EPaperIssues")).PathAndQuery);
            // This request went out with the flag false, and it carries no Authorization header
            // although a login is stored.
            Assert.Null(oServer.Requests.Single(o => o.PathAndQuery.StartsWith("/c/EPaperIssues")).Authorization);

            // A PDF comes back as the raw body.
            byte[] arrPdf = null;
            // Asking for byte[] returns the answer's body unchanged instead of reading it as an
            // envelope.
            await oRest.EPaperRequest<byte[]>(null, strUrl, 3, 7, true, RequestAction.EPaperPageImage, o => arrPdf = o, null, null,
                new CRequestParam("kPageId", "70"), new CRequestParam("nImageType", "9"));
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(arrPdf));
            // The extra parameters follow the edition and issue ids, in the order they were given.
            Assert.EndsWith("?kEditionId=3&kIssueId=7&kPageId=70&nImageType=9", oServer.Requests.Single(o => o.PathAndQuery.StartsWith("/c/EPaperPageImage")).PathAndQuery);
        }

        [Fact]
        public async Task WaitingRequestsGoByPriority()
        {
            // The handler blocks the Modules request on this event; since LocalServer serves one
            // request at a time, the server takes nothing else until the event is set.
            System.Threading.ManualResetEventSlim oRelease = new(false);
            using LocalServer oServer = new LocalServer((oRequest, _) =>
            {
                if (oRequest.Url.AbsolutePath == "/c/Modules")
                    oRelease.Wait(TimeSpan.FromSeconds(10));
                return LocalServer.Text("{\"Result\":0,\"Content\":\"ok\"}");
            });
            // With one parallel slot, only one request is sent at a time, and the rest wait inside
            // the service.
            CRestService oRest = new CRestService(new CDataService()) { MaxParallelDownloads = 1 };
            string strUrl = oServer.BaseUrl + "c";

            // The first request holds the only slot; the others wait, a VeryHigh one ahead of a Low one.
            Task oFirst = oRest.Request<string>(null, strUrl, false, RequestAction.Modules, null, null, null);
            // Waiting until the first request has arrived makes sure it holds the slot before the
            // others are queued.
            while (oServer.Requests.IsEmpty)
                await Task.Delay(10);
            // The Low request is queued before the VeryHigh one, so the order at the server shows
            // that priority decides, not the order of arrival.
            Task oLow = oRest.Request<string>(null, strUrl, false, RequestAction.EPaperIssue, null, null, null);
            Task oVeryHigh = oRest.Request<string>(null, strUrl, false, RequestAction.Configuration, null, null, null);
            oRelease.Set();
            await Task.WhenAll(oFirst, oLow, oVeryHigh);

            // The queue of requests follows their order of arrival at the server.
            Assert.Equal(new[] { "/c/Modules", "/c/Configuration", "/c/EPaperIssue" }, oServer.Requests.Select(o => o.PathAndQuery));
        }
    }
}
