using System;
using System.IO;
using Android.App;
using Android.Content;
using AndroidHost;
using Microsoft.Extensions.DependencyInjection;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Services;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The start as the launcher (stubs/AndroidHost) makes it, against the servers' stand-in: MainApplication builds
        /// the app, MainActivity shows CRootPage with the launch screen; tapping skip shows the e-paper issues of the
        /// server's first edition, newest first.
        /// </summary>
        [Fact]
        public void LauncherStartShowsTheLaunchScreenAndSkippingItShowsTheIssuesOfTheServersEditions()
        {
            DroidHost.Start();
            using SyrovexServer.Server oServer = SyrovexServer.Server.Start(Path.Combine(AppContext.BaseDirectory, "data"));
            // The configuration the app read points at 127.0.0.1:5080; this run's server has a port of its own.
            CInfrastructure oInfrastructure = (CInfrastructure)DroidHost.App.Services.GetRequiredService<IConfiguration>().Infrastructure;
            oInfrastructure.ControllerUrl = oServer.ControllerUrl;
            oInfrastructure.SsoUrl = oServer.SsoUrl;
            oInfrastructure.MyTopicsUrl = oServer.PortalUrl + "/mytopics";
            oInfrastructure.MoreTopicsUrl = oServer.PortalUrl + "/moretopics";
            oInfrastructure.WatchlistUrl = oServer.PortalUrl + "/watchlist";

            Activity oActivity = ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            try
            {
                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage?.LaunchView.ShowButtons == true));
                string strLaunch = Shown(oActivity);
                Assert.StartsWith("CRootPage", strLaunch);
                Assert.Contains("CLaunchView", strLaunch);
                Assert.Contains("Button \"skip\"", strLaunch);
                Assert.DoesNotContain("CEPaperIssueView", strLaunch);

                Assert.True(MauiPageTree.Tap(oActivity, "skip"));

                // The issue previews show each issue's cover (EPaper/<issue id>/cover.jpg): edition 1's issues 101 and 102.
                Assert.True(DroidHost.RunUntil(() => Shown(oActivity).Contains("/102/cover.jpg")));
                string strIssues = Shown(oActivity);
                Assert.DoesNotContain("CLaunchView", strIssues);
                Assert.Contains("CEPaperIssueView", strIssues);
                Assert.Contains("CAutoFitLabel \"City edition\"", strIssues);
                Assert.True(strIssues.IndexOf("/101/cover.jpg") < strIssues.IndexOf("/102/cover.jpg"));
                Assert.DoesNotContain("/103/cover.jpg", strIssues);
            }
            finally
            {
                ActivityHost.Finish(oActivity);
                DroidHost.RunUntil(() => oActivity.IsDestroyed);
            }
        }

        private static string Shown(Activity oActivity)
        {
            StringWriter oWriter = new StringWriter();
            Assert.True(MauiPageTree.Print(oWriter, oActivity));
            return oWriter.ToString();
        }
    }
}
