using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using AndroidHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.View;
using Syrovex.NewsApp.ViewModel;
using Xunit;

namespace Syrovex.Droid.Tests
{
    /// <summary>
    /// The window MainActivity shows, against the servers' stand-in: its elements get the handlers MainApplication maps,
    /// and the views' animations run on the main queue.
    /// </summary>
    public class MauiWindowTests
    {
        /// <summary>
        /// Switching to live news shows My Topics in the portal view; it gets the renderer MainApplication maps for it,
        /// through the window's context.
        /// </summary>
        [Fact]
        public void TheShownPortalViewGetsItsMappedRenderer()
        {
            WithApp(oActivity =>
            {
                SkipToIssues(oActivity);
                DroidHost.Tap(oActivity, MaterialSymbols.Newspaper);

                Assert.True(DroidHost.RunUntil(() => Shown<PortalWebView>(oActivity).Any(o => o.Handler != null)));
                PortalWebView oPortal = Shown<PortalWebView>(oActivity).Single();
                PortalWebViewRenderer oRenderer = Assert.IsType<PortalWebViewRenderer>(oPortal.Handler);
                Assert.Same(oPortal, oRenderer.Element);
                Assert.Same(((MainActivity)oActivity).MauiWindow.Handler.MauiContext, oPortal.Handler.MauiContext);
            });
        }

        /// <summary>
        /// The edition menu (a tap on the edition's name) folds the issues away for the edition list; the chosen row's
        /// edition is shown, and once the animations are done the main queue settles.
        /// </summary>
        [Fact]
        public void TheEditionMenuSwitchesTheEdition()
        {
            WithApp(oActivity =>
            {
                CEPaperIssueView oIssues = SkipToIssues(oActivity);
                ListView oEditions = Below<ListView>(oIssues).Single();
                VisualElement oContent = (VisualElement)Below<PanCardView.CarouselView>(oIssues).Single().Parent;

                DroidHost.Tap(oActivity, "City edition");
                Assert.True(DroidHost.RunUntil(() => oEditions.IsVisible && !oContent.IsVisible));
                DroidHost.OnMain(() => oEditions.NotifyRowTapped(1, null));

                try
                {
                    Assert.True(DroidHost.RunUntil(() => oContent.IsVisible && !oEditions.IsVisible));
                    Assert.Equal(2, oIssues.ViewModel.CurrentEdition.Id);
                    Assert.Equal("Region edition", Below<CAutoFitLabel>(oIssues).First().Text);
                    Assert.True(Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(300), TimeSpan.FromSeconds(10)));
                }
                finally
                {
                    // The first edition is the active one again for the other tests.
                    DroidHost.OnMain(() => oIssues.ViewModel.EditionSelectedCommand.Execute(1));
                }
            });
        }

        /// <summary>
        /// The refresh button spins while the editions are fetched again and stops on a whole turn.
        /// </summary>
        [Fact]
        public void TheRefreshButtonSpinsUntilTheEditionsAreIn()
        {
            WithApp(oActivity =>
            {
                CEPaperIssueView oIssues = SkipToIssues(oActivity);
                Label oRefresh = Below<Label>(oIssues).Single(o => o.Text == MaterialSymbols.Refresh);

                DroidHost.Tap(oActivity, MaterialSymbols.Refresh);

                Assert.True(DroidHost.RunUntil(() => oRefresh.Rotation > 0));
                Assert.True(DroidHost.RunUntil(() => !oIssues.ViewModel.Wait && oRefresh.Rotation == 0));
            });
        }

        /// <summary>
        /// In "my topics" (the settings' my-topics button) the link to the additional internet tags opens them (its command
        /// runs once its flash has started).
        /// </summary>
        [Fact]
        public void TheIconCellLinkOpensItsScreen()
        {
            WithApp(oActivity =>
            {
                SkipToIssues(oActivity);
                DroidHost.Tap(oActivity, "Settings");
                Assert.True(DroidHost.RunUntil(() => Shown<CSettingsView>(oActivity).Any()));
                DroidHost.OnMain(() => Shown<CSettingsView>(oActivity).Single().ViewModel.MyTopicsCommand.Execute(null));
                Assert.True(DroidHost.RunUntil(() => Shown<CIconCell>(oActivity).Any()));

                DroidHost.Tap(oActivity, Syrovex.NewsApp.Resources.Strings.AdditionalInternetTags);

                Assert.True(DroidHost.RunUntil(() => Shown<CAdditionalInternetTagsView>(oActivity).Any()));
            });
        }

        /// <summary>
        /// An issue's supplements (the card's supplements button) fade out, fill the list with the issue's supplements and
        /// fade in again.
        /// </summary>
        [Fact]
        public void TheSupplementsListIsFilledAfterItsFade()
        {
            WithApp(oActivity =>
            {
                CEPaperIssueView oIssues = SkipToIssues(oActivity);
                CIssue oIssue = oIssues.ViewModel.IssueList.First();
                IDataService oData = DroidHost.App.Services.GetRequiredService<IDataService>();
                CSupplement oSupplement = new CSupplement { Id = 9901, IssueId = oIssue.Id, Name = "Weekend magazine", HasAccess = true };
                oData.Save(oSupplement);
                try
                {
                    DroidHost.OnMain(() => oIssues.ViewModel.SupplementsTapped.Execute(oIssue));

                    Assert.True(DroidHost.RunUntil(() => Shown<CSupplementsView>(oActivity).Any(o => Below<IssuePreviewControl>(o).Any())));
                    PageListCollectionControl oList = Below<PageListCollectionControl>(Shown<CSupplementsView>(oActivity).Single()).Single();
                    Assert.True(DroidHost.RunUntil(() => oList.Opacity == 1));
                }
                finally
                {
                    oData.Delete(oSupplement);
                }
            });
        }

        private static CEPaperIssueView SkipToIssues(Activity oActivity)
        {
            DroidHost.Tap(oActivity, "skip");
            Assert.True(DroidHost.RunUntil(() => Shown<CEPaperIssueView>(oActivity).Any(o => o.ViewModel.IssueList.Count > 0)));
            return Shown<CEPaperIssueView>(oActivity).Single();
        }

        private static IEnumerable<T> Shown<T>(Activity oActivity) => Below<T>((Element)((MainActivity)oActivity).MauiWindow.Content);

        private static List<T> Below<T>(Element oElement) => ((IElementController)oElement).Descendants().OfType<T>().ToList();

        /// <summary>
        /// Starts MainActivity as the launcher does, against this run's servers' stand-in, until the launch screen shows.
        /// </summary>
        private static void WithApp(Action<Activity> fnTest)
        {
            DroidHost.Start();
            using SyrovexServer.Server oServer = DroidHost.StartServer();
            // A user who has not logged in (another test's login may be stored).
            DroidHost.App.Services.GetRequiredService<IDataService>().DeleteAll<CLogin>();
            Activity oActivity = ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            try
            {
                Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage?.LaunchView.ShowButtons == true));
                fnTest(oActivity);
            }
            finally
            {
                ActivityHost.Finish(oActivity);
                DroidHost.RunUntil(() => oActivity.IsDestroyed);
            }
        }
    }
}
