using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using AndroidHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.View;
using Xunit;

namespace Syrovex.Droid.Tests
{
    /// <summary>
    /// The e-paper screens reached by taps from MainActivity's start against the servers' stand-in: loaded issues,
    /// push for new issues, supplements.
    /// </summary>
    public class EPaperScreensTests
    {
        /// <summary>
        /// "loaded issues" says that none is downloaded; once an issue was opened (this test's data permits issue 101) it
        /// lists the issue, and a tap opens its pages.
        /// </summary>
        [Fact]
        public void LoadedIssuesListTheDownloadedIssuesAndOpenThem()
        {
            Run(oData => { oData["issues"][0]["NotPermitted"] = false; oData["issues"][0]["HasAccess"] = true; }, oActivity =>
            {
                Assert.True(MauiPageTree.Tap(oActivity, "loaded issues"));
                Assert.True(DroidHost.RunUntil(() => Shown(oActivity).Contains("CMyLoadedIssuesView")));
                Assert.Contains("Label \"no issues downloaded\"", Shown(oActivity));

                // Back to the issues, fetched again from this test's server (refresh), and open issue 101.
                Assert.True(MauiPageTree.Tap(oActivity, "Issues"));
                Assert.True(DroidHost.RunUntil(() => Shown(oActivity).Contains("CEPaperIssueView")));
                RefreshIssuesUntil(oActivity, oIssues => oIssues.IssueList.FirstOrDefault()?.NotPermitted == false);
                Assert.True(MauiPageTree.Tap(oActivity, new DateTime(2026, 12, 12, 5, 0, 0).ToShortDateString()));
                IDataService oDataService = DroidHost.App.Services.GetRequiredService<IDataService>();
                Assert.True(DroidHost.RunUntil(() => oDataService.GetDownloadedIssues(DateTime.MinValue).Any(o => o.Id == 101)));

                Assert.True(MauiPageTree.Tap(oActivity, "loaded issues"));
                Assert.True(DroidHost.RunUntil(() => Shown(oActivity).Contains("CMyLoadedIssuesView")));
                string strLoaded = Shown(oActivity);
                Assert.Contains("Label \"City edition 2026-12-12\"", strLoaded);
                Assert.DoesNotContain("no issues downloaded", strLoaded);

                Assert.True(MauiPageTree.Tap(oActivity, "City edition 2026-12-12"));
                Assert.True(DroidHost.RunUntil(() => Shown(oActivity).Contains("CEPaperPageView")));
                Assert.Equal(101, ((CEPaperPageView)CNewsApp.RootPage.EPaperViewStack.Top).ViewModel.ViewModelData.Issue.Id);
            });
        }

        /// <summary>
        /// Settings, "push new paper": the server's editions each with a switch; a switched-on edition is kept with the push
        /// settings and shown on again when the screen reopens.
        /// </summary>
        [Fact]
        public void PushNewPaperKeepsTheEditionsSwitchedOn()
        {
            Run(null, oActivity =>
            {
                Assert.True(MauiPageTree.Tap(oActivity, "Settings"));
                Assert.True(DroidHost.RunUntil(() => MauiPageTree.Tap(oActivity, "push new paper")));
                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.EPaperViewStack.Top is CPushEditionView));
                string strShown = Shown(oActivity);
                Assert.Contains("Label \"City edition\"\n", strShown);
                Assert.Contains("Label \"Region edition\"\n", strShown);

                Switch oRegion = EditionSwitch("Region edition");
                Assert.False(oRegion.IsToggled);
                oRegion.IsToggled = true;
                Assert.True(MauiPageTree.Tap(oActivity, Syrovex.NewsApp.Util.MaterialSymbols.ArrowBack));
                Assert.Equal("2", DroidHost.App.Services.GetRequiredService<IDataService>().LoadFirst<CSettings>().PushEditionIds);

                // The settings close (to the issues) and open again.
                Assert.True(MauiPageTree.Tap(oActivity, "Issues"));
                Assert.True(MauiPageTree.Tap(oActivity, "Settings"));
                Assert.True(DroidHost.RunUntil(() => MauiPageTree.Tap(oActivity, "push new paper")));
                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.EPaperViewStack.Top is CPushEditionView));
                Assert.True(EditionSwitch("Region edition").IsToggled);
                Assert.False(EditionSwitch("City edition").IsToggled);
            });
        }

        /// <summary>
        /// An issue's supplements come with the server's issues: the supplements button of issue 101 lists its
        /// supplement, which the server does not permit: it shows the server's message, and a tap neither ticks nor opens it.
        /// </summary>
        [Fact]
        public void SupplementsOfAnIssueAreListedWithTheirAccess()
        {
            Run(null, oActivity =>
            {
                CSupplementsView oView = OpenSupplements(oActivity, false);
                Assert.False(Assert.Single(oView.ViewModel.Supplements.Cast<Syrovex.NewsApp.Api.ISupplement>()).HasAccess);

                DroidHost.Tap(oActivity, "Weekend magazine");
                DroidHost.RunUntil(() => false, 0.5);
                string strShown = Shown(oActivity);
                Assert.Contains("Label \"Supplements are for subscribers\"", strShown);
                Assert.DoesNotContain("CheckBox", strShown);
                Assert.Same(oView, CNewsApp.RootPage.EPaperViewStack.Top);
            });
        }

        /// <summary>
        /// A supplement the server permits opens on its tap: it is downloaded, and its PDF shown.
        /// </summary>
        [Fact]
        public void APermittedSupplementOpensItsPdfOnItsTap()
        {
            Run(oData => oData["supplements"][0]["HasAccess"] = true, oActivity =>
            {
                OpenSupplements(oActivity, true);
                DroidHost.Tap(oActivity, "Weekend magazine");

                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.EPaperViewStack.Top is CWebBrowserView));
                string strPdf = ((CWebBrowserView)CNewsApp.RootPage.EPaperViewStack.Top).ViewModel.ViewModelData.Url;
                Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "data", "pages", "s101.pdf")), File.ReadAllBytes(strPdf));
            });
        }

        /// <summary>
        /// The refresh button fetches the issues again from this test's server; waits until the issues screen is done and
        /// shows what the server answered.
        /// </summary>
        private static void RefreshIssuesUntil(Activity oActivity, Func<Syrovex.NewsApp.ViewModel.CEPaperIssueViewModel, bool> fnFetched)
        {
            Assert.True(MauiPageTree.Tap(oActivity, Syrovex.NewsApp.Util.MaterialSymbols.Refresh));
            Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.EPaperViewStack.Top is CEPaperIssueView oIssues
                && !oIssues.ViewModel.Wait && fnFetched(oIssues.ViewModel)));
        }

        /// <summary>
        /// The issues fetched again (refresh), until issue 101's supplement has the access expected; then the supplements
        /// button of issue 101, until its supplement is listed.
        /// </summary>
        private static CSupplementsView OpenSupplements(Activity oActivity, bool bHasAccess)
        {
            IDataService oDataService = DroidHost.App.Services.GetRequiredService<IDataService>();
            RefreshIssuesUntil(oActivity, oIssues => oDataService.LoadSupplements(101).SingleOrDefault()?.HasAccess == bHasAccess);
            Assert.True(DroidHost.RunUntil(() => MauiPageTree.Tap(oActivity, "1")));
            Assert.True(DroidHost.RunUntil(() => Shown(oActivity).Contains("Label \"Weekend magazine\"")));
            return Assert.IsType<CSupplementsView>(CNewsApp.RootPage.EPaperViewStack.Top);
        }

        /// <summary>
        /// The switch beside the edition's name on the shown push-edition screen.
        /// </summary>
        private static Switch EditionSwitch(string strEdition)
        {
            Grid oRow = ((IVisualTreeElement)CNewsApp.RootPage.EPaperViewStack.Top).GetVisualTreeDescendants().OfType<Grid>()
                .Single(o => o.Children.OfType<Label>().Any(oLabel => oLabel.Text == strEdition));
            return oRow.Children.OfType<Switch>().Single();
        }

        /// <summary>
        /// Starts the servers' stand-in on a copy of its data (changed as the test says) and MainActivity, and taps "skip".
        /// </summary>
        private static void Run(Action<JObject> fnChangeData, Action<Activity> fnTest)
        {
            DroidHost.Start();
            string strData = Path.Combine(Path.GetTempPath(), "syrovex-screens-" + Guid.NewGuid().ToString("N"));
            CopyFolder(Path.Combine(AppContext.BaseDirectory, "data"), strData);
            JObject oData = JObject.Parse(File.ReadAllText(Path.Combine(strData, "controller.json")));
            fnChangeData?.Invoke(oData);
            File.WriteAllText(Path.Combine(strData, "controller.json"), oData.ToString());
            using SyrovexServer.Server oServer = DroidHost.StartServer(strData);

            Activity oActivity = ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            try
            {
                // A user logged in by an earlier test goes straight on; else the launch screen is skipped.
                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage?.LaunchView.ShowButtons == true || CNewsApp.RootPage?.EPaperViewStack.Top is CEPaperIssueView));
                if (CNewsApp.RootPage.LaunchView.ShowButtons)
                    Assert.True(MauiPageTree.Tap(oActivity, "skip"));
                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.EPaperViewStack.Top is CEPaperIssueView oIssues && !oIssues.ViewModel.Wait));
                // The first start's tutorial (a fresh install's settings, left by an earlier test) is closed, as a user does.
                if (Shown(oActivity).Contains("Label \"Welcome\""))
                    Assert.True(MauiPageTree.Tap(oActivity, Syrovex.NewsApp.Util.MaterialSymbols.Close));
                fnTest(oActivity);
            }
            finally
            {
                ActivityHost.Finish(oActivity);
                DroidHost.RunUntil(() => oActivity.IsDestroyed);
            }
        }

        private static void CopyFolder(string strFrom, string strTo)
        {
            Directory.CreateDirectory(strTo);
            foreach (string strFile in Directory.GetFiles(strFrom))
                File.Copy(strFile, Path.Combine(strTo, Path.GetFileName(strFile)));
            foreach (string strFolder in Directory.GetDirectories(strFrom))
                CopyFolder(strFolder, Path.Combine(strTo, Path.GetFileName(strFolder)));
        }

        private static string Shown(Activity oActivity)
        {
            StringWriter oWriter = new StringWriter();
            Assert.True(MauiPageTree.Print(oWriter, oActivity));
            return oWriter.ToString();
        }
    }
}
