/*
 * Runs the e-paper downloader from the app's own service container against a LocalServer. The
 * server serves issue lists, page lists with a version for each page, and page PDFs whose body
 * names the page and its version. One issue goes through its life: an update keeps the app's own
 * flags, a download writes one PDF per page and marks the issue downloaded, and a changed version
 * resets just that page. An update with the second flag set then removes a download older than the
 * storage time.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Xunit;

namespace Syrovex.Tests
{
    /// <summary>
    /// The e-paper in the local store: issues keep what the app knows of them, a downloaded issue
    /// has its page PDFs, a changed page is loaded again, an expired download goes.
    /// </summary>
    public class EPaperDownloaderTests
    {
        [Fact]
        public async Task IssuesDownloadChangedPagesReloadAndExpiredDownloadsGo()
        {
            // The versions sit in a concurrent dictionary because the test changes them while the
            // server's task reads them; both the page list and each PDF body report the current
            // value.
            ConcurrentDictionary<string, int> oPageVersions = new() { ["111"] = 1, ["112"] = 1 };
            using LocalServer oServer = new LocalServer((oRequest, _) => oRequest.Url.AbsolutePath switch
            {
                "/controller/EPaperIssues" => LocalServer.Text("{\"Result\":0,\"Content\":[{\"Id\":11,\"Name\":\"A\",\"PubDate\":\"2026-12-12T00:00:00\"},{\"Id\":12,\"Name\":\"B\",\"PubDate\":\"2026-12-13T00:00:00\"}]}"),
                "/controller/EPaperPages" => LocalServer.Text($"{{\"Result\":0,\"Content\":[{{\"Id\":111,\"PageNo\":1,\"Version\":{oPageVersions["111"]}}},{{\"Id\":112,\"PageNo\":2,\"Version\":{oPageVersions["112"]}}}]}}"),
                "/controller/EPaperPageImage" => LocalServer.Text($"%PDF {oRequest.QueryString["kPageId"]} v{oPageVersions[oRequest.QueryString["kPageId"]]}"),
                _ => LocalServer.Text("", 404)
            });
            MauiApp oApp = ScreensHost.Build();
            ((CInfrastructure)oApp.Services.GetRequiredService<IConfiguration>().Infrastructure).ControllerUrl = oServer.BaseUrl + "controller";
            IDataService oData = oApp.Services.GetRequiredService<IDataService>();
            IEPaperDownloader oDownloader = oApp.Services.GetRequiredService<IEPaperDownloader>();

            // The app already knows issue 12 as kept for good.
            oData.Save(new CIssue { Id = 12, EditionId = 1, Permanent = true });
            TaskCompletionSource<int> oUpdated = new();
            // The callback gets the edition id and the count of issues updated; the test awaits
            // that count through a completion source.
            oDownloader.RegisterIssueUpdateFinishedCallback(99, (kEditionId, nCount) => oUpdated.TrySetResult(nCount));
            // Edition 1 is updated; the server answers with issues 11 and 12, hence the count of
            // 2.
            oDownloader.UpdateIssues(false, false, false, 1);
            Assert.Equal(2, await oUpdated.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            // Issue 12 keeps the Permanent flag of its stored row, although the server's JSON does
            // not carry it, and the new issue 11 gets the edition id of the update.
            Assert.True(oData.Load<CIssue>(12).Permanent);
            Assert.Equal(1, oData.Load<CIssue>(11).EditionId);

            CIssue oIssue = oData.Load<CIssue>(11);
            // The completion yields the number of pages fetched, two for this issue.
            Assert.Equal(2, await oDownloader.DownloadIssue(oIssue).Completion.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.True(oData.Load<CIssue>(11).Downloaded);
            CPage oPage = oData.GetIssuePages(11).First();
            // The body names page 111 at version 1, so the file on disk came from this request.
            Assert.Equal("%PDF 111 v1", File.ReadAllText(oPage.PdfPath));

            // Page 111 changed on the server: only it is loaded again.
            oPageVersions["111"] = 2;
            // Both pages are passed at version 1 while the server now lists 111 at version 2.
            oDownloader.UpdatePages(oIssue, "111:1,112:1");
            // UpdatePages finishes in the background, so the loop polls for up to 250 × 20 ms,
            // about five seconds, until page 111 is no longer marked downloaded.
            for (int nTry = 0; nTry < 250 && oData.Load<CPage>(111).Downloaded; nTry++)
                await Task.Delay(20);
            Assert.False(oData.Load<CPage>(111).Downloaded);
            Assert.True(oData.Load<CPage>(112).Downloaded);
            // The second download fetches only the reset page, so the server sees two requests for
            // page 111 and one for 112.
            await oDownloader.DownloadIssue(oData.Load<CIssue>(11)).Completion.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("%PDF 111 v2", File.ReadAllText(oData.Load<CPage>(111).PdfPath));
            Assert.Equal(2, oServer.Requests.Count(o => o.PathAndQuery.Contains("kPageId=111")));
            Assert.Equal(1, oServer.Requests.Count(o => o.PathAndQuery.Contains("kPageId=112")));

            // A download older than the storage time goes.
            oData.Save(new CSettings { Id = 1, EPaperStorageTime = 1 });
            CIssue oOld = oData.Load<CIssue>(11);
            // With the storage time just saved as 1, a last download two days back counts as
            // expired.
            oOld.LastDownload = DateTime.Now.AddDays(-2);
            oData.Save(oOld);
            oUpdated = new();
            // The second flag set means this update also clears expired downloads: the issue loses
            // Downloaded and its page file from before is deleted.
            oDownloader.UpdateIssues(false, true, false, 1);
            await oUpdated.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.False(oData.Load<CIssue>(11).Downloaded);
            // oPage was loaded before the reload, but the page keeps the same file path.
            Assert.False(File.Exists(oPage.PdfPath));
        }
    }
}
