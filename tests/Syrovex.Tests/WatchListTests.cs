/*
 * Tests the watch-list screen against a local HTTP server that answers 503 until a flag is
 * flipped. It points the controller URL at that server, seeds flagged and unflagged stories,
 * removes one and checks that the failed removal request stays queued. After the server comes up,
 * the request is sent exactly once more. WaitFor polls because the requests go out asynchronously.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.ViewModel;
using Xunit;

namespace Syrovex.Tests
{
    /// <summary>
    /// The native watch list: it lists the flagged stories; removing one clears its flag and tells
    /// the controller, again later when the controller could not be reached.
    /// </summary>
    public class WatchListTests
    {
        [Fact]
        public async Task RemovedStoryLeavesTheListAndReachesTheControllerOnceItAnswers()
        {
            // The server's handler captures this flag, so flipping it later switches every answer
            // from 503 to a success body.
            bool bServerUp = false;
            using LocalServer oServer = new LocalServer((oRequest, _) => bServerUp
                ? LocalServer.Text("{\"Result\":0,\"Content\":\"1\"}")
                : LocalServer.Text("down", 503));
            MauiApp oApp = ScreensHost.Build();
            ((CInfrastructure)oApp.Services.GetRequiredService<IConfiguration>().Infrastructure).ControllerUrl = oServer.BaseUrl + "controller";
            IDataService oData = oApp.Services.GetRequiredService<IDataService>();
            oData.Save(new CLogin { Id = 1, UserGuid = "u-1" });
            oData.SaveStory(new CLiveNewsStory { Id = 5, Guid = "g-5", OnWatchList = true });
            oData.SaveStory(new CPrintStory { Id = 6, Guid = "g-6", OnWatchList = true });
            // Story 7 has no watch-list flag, so the list should hold only 5 and 6.
            oData.SaveStory(new CPrintStory { Id = 7, Guid = "g-7" });

            CWatchListViewModel oViewModel = new CWatchListViewModel(oApp.Services.GetRequiredService<IPresenter>(), oData, oApp.Services.GetRequiredService<IAnalyticsService>());
            oViewModel.LoadWatchList();
            // The ids are sorted because the list's own order is not what this asserts.
            Assert.Equal(new[] { 5, 6 }, oViewModel.WatchList.Select(o => o.Id).OrderBy(n => n));

            oViewModel.RemoveCommand.Execute(oViewModel.WatchList.First(o => o.Id == 5));
            Assert.Equal(new[] { 6 }, oViewModel.WatchList.Select(o => o.Id));
            Assert.False(oData.Load<CLiveNewsStory>(5).OnWatchList);
            CRequestService oRequests = (CRequestService)oApp.Services.GetRequiredService<IRequestService>();
            // The first request reaches the server, gets 503 and stays pending.
            await WaitFor(() => oServer.Requests.Count == 1 && oRequests.PendingCount == 1);

            // The controller did not answer: the request waits and goes again.
            bServerUp = true;
            oRequests.ExecutePendingRequestsInQueue();
            await WaitFor(() => oServer.Requests.Count == 2 && oRequests.PendingCount == 0);
            // The queue is drained again after it emptied, and the 200 ms wait gives any stray
            // resend time to arrive, so a count of 2 rules out a duplicate.
            oRequests.ExecutePendingRequestsInQueue();
            await Task.Delay(200);

            Assert.Equal(2, oServer.Requests.Count);
            Assert.All(oServer.Requests, o => Assert.Equal(("POST", "/controller/RemoveFromWatchList", "strUserGuid=u-1&eStoryLogType=WebStory&kStoryId=5"), (o.Method, o.PathAndQuery, o.Body)));
        }

        private static async Task WaitFor(System.Func<bool> fnCondition)
        {
            // Polls up to 250 times at 20 ms, about five seconds, then asserts so a timeout fails
            // the test.
            for (int nTry = 0; nTry < 250 && !fnCondition(); nTry++)
                await Task.Delay(20);
            Assert.True(fnCondition());
        }
    }
}
