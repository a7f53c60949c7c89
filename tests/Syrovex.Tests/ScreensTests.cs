/*
 * Builds the whole app through ScreensHost for each test and points its controller at a
 * LocalServer. The server answers editions, issues, pages, page images, localities, sections,
 * topics, personalization and tag search. Each test then drives the root page the way the platform
 * and the user would. It creates the window, fires Appearing, runs commands on the view models and
 * pumps the main looper through WaitUntil until the background loads land. xUnit makes a new
 * instance of the class for each test, so each test gets its own server and app, and Dispose stops
 * the server.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.View;
using Syrovex.NewsApp.ViewModel;
using Xunit;

namespace Syrovex.Tests
{
    /// <summary>
    /// The root page as the app shows it: launch screen, e-paper issues of the server's editions,
    /// live news; and the rules of the screens on that path.
    /// </summary>
    public class ScreensTests : IDisposable
    {
        /// <summary>
        /// Each edition carries a DisplayName, which the issue screen shows as its title instead of
        /// the Name.
        /// </summary>
        private const string c_strEditions = "[{\"Id\":1,\"Name\":\"City\",\"DisplayName\":\"City edition\"},{\"Id\":2,\"Name\":\"Region\",\"DisplayName\":\"Region edition\"}]";

        private readonly LocalServer m_oServer;
        private readonly MauiApp m_oApp;
        /// <summary>
        /// The controller's answer to EPaperEditions; a test may make it fail.
        /// </summary>
        private (int, byte[]) m_oEditionsAnswer = Envelope(c_strEditions);

        public ScreensTests()
        {
            // The handler reads m_oEditionsAnswer at every request, so a test that changes the
            // field changes what the next EPaperEditions call gets.
            m_oServer = new LocalServer((oRequest, _) => oRequest.Url.AbsolutePath switch
            {
                "/controller/EPaperEditions" => m_oEditionsAnswer,
                "/controller/EPaperIssues" => Envelope(Issues(int.Parse(oRequest.QueryString["kEditionId"]))),
                "/controller/EPaperPages" => Envelope("[{\"Id\":111,\"PageNo\":1,\"Name\":\"Front\"},{\"Id\":112,\"PageNo\":2,\"Name\":\"Local\"}]"),
                "/controller/EPaperPageImage" => (200, System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 test")),
                "/controller/LiveNewsLocalities" => Envelope("[{\"Id\":5,\"Name\":\"Town\",\"Checked\":false},{\"Id\":6,\"Name\":\"Village\",\"Checked\":true}]"),
                "/controller/LiveNewsSections" => Envelope("[{\"Id\":7,\"Name\":\"Sports\",\"Checked\":true}]"),
                "/controller/LiveNewsTopics" => Envelope("[]"),
                "/controller/SetLiveNewsUserPersonalization" => Envelope("true"),
                "/controller/SearchInternetTags" => Envelope("[{\"Id\":31,\"DisplayName\":\"Tennis\"},{\"Id\":32,\"DisplayName\":\"Tennis clubs\"}]"),
                _ => LocalServer.Text("", 404)
            });
            // The URLs are set on the configuration object of the built app before any screen
            // exists, so the first requests already go to the test server.
            m_oApp = ScreensHost.Build();
            var oInfrastructure = (CInfrastructure)m_oApp.Services.GetRequiredService<IConfiguration>().Infrastructure;
            oInfrastructure.ControllerUrl = m_oServer.BaseUrl + "controller";
            // The server answers this path with 404, which does not matter: the test checks only
            // the web view's Uri.
            oInfrastructure.MyTopicsUrl = m_oServer.BaseUrl + "portal/mytopics";
        }

        public void Dispose() => m_oServer.Dispose();

        /// <summary>
        /// Wraps content in the envelope the REST service reads, with Result 0 for success.
        /// </summary>
        private static (int, byte[]) Envelope(string strContent) => LocalServer.Text($"{{\"Result\":0,\"Caption\":\"\",\"Message\":\"\",\"Content\":{strContent}}}");

        /// <summary>
        /// Edition 1 has two issues, edition 2 one.
        /// </summary>
        private static string Issues(int kEditionId) => kEditionId == 1
            ? "[{\"Id\":11,\"Name\":\"City 12.12.\",\"PubDate\":\"2026-12-12T00:00:00\"},{\"Id\":12,\"Name\":\"City 13.12.\",\"PubDate\":\"2026-12-13T00:00:00\"}]"
            : "[{\"Id\":21,\"Name\":\"Region 13.12.\",\"PubDate\":\"2026-12-13T00:00:00\"}]";

        /// <summary>
        /// The test thread is the app's main thread, so results posted to it run only while the
        /// looper is pumped here. The loop checks the condition between pumps and fails the test
        /// after ten seconds.
        /// </summary>
        private static void WaitUntil(Func<bool> fnCondition)
        {
            DateTime dtmEnd = DateTime.Now.AddSeconds(10);
            while (!fnCondition())
            {
                Assert.True(DateTime.Now < dtmEnd, "timed out");
                Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(20), TimeSpan.FromMilliseconds(100));
            }
        }

        /// <summary>
        /// The app makes its window with the root page, as the platform asks it to; the page
        /// appears.
        /// </summary>
        private CRootPage StartRootPage()
        {
            // CreateWindow is the call the platform makes when the app starts, and the window's
            // page must be the CRootPage.
            var oApplication = (IApplication)m_oApp.Services.GetRequiredService<IApplication>();
            var oWindow = (Window)oApplication.CreateWindow(new ActivationState(new MauiContext(m_oApp.Services)));
            CRootPage oPage = Assert.IsType<CRootPage>(oWindow.Page);
            // The page does nothing until it appears, so SendAppearing does what the platform
            // would when the page becomes visible.
            oPage.SendAppearing();
            return oPage;
        }

        [Fact]
        public void SkippingTheLaunchScreenShowsTheIssuesOfTheServersEditionsThenLiveNews()
        {
            CRootPage oPage = StartRootPage();
            // The launch screen is up, with its buttons, before anything else happens.
            Assert.True(oPage.LaunchView.IsVisible);
            Assert.True(oPage.LaunchView.ShowButtons);

            // Skip hides the launch screen and puts the issue screen on the e-paper stack at once;
            // the issues arrive later.
            oPage.LaunchView.SkipButton.Command.Execute(null);

            Assert.False(oPage.LaunchView.IsVisible);
            Assert.True(oPage.EPaperViewStack.IsVisible);
            CEPaperIssueView oIssueView = Assert.IsType<CEPaperIssueView>(oPage.EPaperViewStack.Top);
            CEPaperIssueViewModel oIssues = oIssueView.ViewModel;
            WaitUntil(() => !oIssues.Wait && oIssues.IssueList.Count == 2);
            Assert.Equal("City edition", oIssues.Edition);
            Assert.True(oIssues.ShowMenuIcon);
            // The issues are listed newest first, although the server sent 12.12. ahead of 13.12.
            Assert.Equal(new[] { "City 13.12.", "City 12.12." }, oIssues.IssueList.Select(o => o.Name));
            Assert.False(oIssues.HasNoContent);

            // NewsModeCommand switches between the e-paper stack and the live-news stack; the
            // first switch creates the live-news screen.
            oPage.ViewModel.NewsModeCommand.Execute(null);

            Assert.False(oPage.EPaperViewStack.IsVisible);
            Assert.True(oPage.LiveNewsViewStack.IsVisible);
            CWebLiveNewsView oNewsView = Assert.IsType<CWebLiveNewsView>(oPage.LiveNewsViewStack.Top);
            // The web view's address is set in the background, so the test waits for it.
            WaitUntil(() => oNewsView.WebView.Uri == m_oServer.BaseUrl + "portal/mytopics");

            // Back in the e-paper the issue screen is still there, not made anew.
            oPage.ViewModel.NewsModeCommand.Execute(null);
            Assert.Same(oIssueView, oPage.EPaperViewStack.Top);
        }

        /// <summary>
        /// The start most tests share: skip the launch screen, then wait until the first issue load
        /// ends, whether or not it found issues.
        /// </summary>
        private CEPaperIssueViewModel SkipToIssues(CRootPage oPage)
        {
            oPage.LaunchView.SkipButton.Command.Execute(null);
            CEPaperIssueViewModel oIssues = Assert.IsType<CEPaperIssueView>(oPage.EPaperViewStack.Top).ViewModel;
            WaitUntil(() => !oIssues.Wait);
            return oIssues;
        }

        [Fact]
        public void TappingAnIssueOpensItsPagesOnTopOfTheIssues()
        {
            CRootPage oPage = StartRootPage();
            CEPaperIssueViewModel oIssues = SkipToIssues(oPage);
            WaitUntil(() => oIssues.IssueList.Count == 2);

            // Tapping the first issue, 13.12., pushes the page screen, and the pages load in the
            // background.
            oIssues.ShowIssueCommand.Execute(oIssues.IssueList[0]);

            WaitUntil(() => oPage.EPaperViewStack.Top is CEPaperPageView);
            CEPaperPageViewModel oPages = ((CEPaperPageView)oPage.EPaperViewStack.Top).ViewModel;
            // The wait lasts until both pages are listed and each reports that it is loaded.
            WaitUntil(() => !oPages.Wait && oPages.PdfPageList.Count == 2 && oPages.PdfPageList.All(o => o.PageLoaded));
            Assert.Equal(new[] { 1, 2 }, oPages.PdfPageList.Select(o => o.PageNo));
            Assert.Equal(1, oPages.CurrentPageNo);
            // The issue screen stays below the page screen, which makes a stack of two.
            Assert.Equal(2, oPage.EPaperViewStack.Count);
        }

        [Fact]
        public void AChosenEditionStaysActiveAndShowsItsOwnIssues()
        {
            CRootPage oPage = StartRootPage();
            CEPaperIssueViewModel oIssues = SkipToIssues(oPage);

            // The command takes the edition id, here 2.
            oIssues.EditionSelectedCommand.Execute(2);

            WaitUntil(() => !oIssues.Wait && oIssues.IssueList.Select(o => o.Name).SequenceEqual(new[] { "Region 13.12." }));
            Assert.Equal("Region edition", oIssues.Edition);
            IDataService oData = m_oApp.Services.GetRequiredService<IDataService>();
            // Choosing an edition also saves it as the only active edition.
            Assert.Equal(new[] { 2 }, oData.LoadAll<Syrovex.NewsApp.Model.CEdition>().Where(o => o.IsActive).Select(o => o.Id));
            // The selection moves back to the first issue of the new list.
            Assert.Equal(0, oIssues.SelectedIssuePos);
        }

        [Fact]
        public void WithoutEditionsFromTheServerTheIssueScreenSaysSoAndMayRefresh()
        {
            // The editions call fails with HTTP 500 before the page is started.
            m_oEditionsAnswer = LocalServer.Text("down", 500);
            CRootPage oPage = StartRootPage();

            CEPaperIssueViewModel oIssues = SkipToIssues(oPage);

            // With no editions the issue screen shows its empty state, has no issues and allows a
            // refresh.
            Assert.True(oIssues.HasNoContent);
            Assert.Empty(oIssues.IssueList);
            Assert.True(oIssues.MayRefresh);

            // The server is back: a refresh brings the editions and their issues.
            m_oEditionsAnswer = Envelope(c_strEditions);
            // Refresh asks for the editions again, and then for their issues.
            oIssues.RefreshCommand.Execute(null);
            WaitUntil(() => !oIssues.Wait && oIssues.IssueList.Count == 2);
            Assert.False(oIssues.HasNoContent);
        }

        [Fact]
        public void AnAppThatNeedsALoginKeepsTheLaunchScreenAndTellsWhy()
        {
            ((CInfrastructure)m_oApp.Services.GetRequiredService<IConfiguration>().Infrastructure).AppNeedsLogin = true;
            CRootPage oPage = StartRootPage();

            // Without a login, skipping does not leave the launch screen and does not fill the
            // e-paper stack; an alert with one button comes up instead.
            oPage.LaunchView.SkipButton.Command.Execute(null);

            Assert.True(oPage.LaunchView.IsVisible);
            Assert.Equal(0, oPage.EPaperViewStack.Count);
            Assert.True(oPage.ViewModel.ShowDisplayAlert);
            Assert.True(oPage.ViewModel.ShowDisplayAlertButton1);
            Assert.False(oPage.ViewModel.ShowDisplayAlertButton2);
            // The button is chosen by its number as text, "1" for the first, and pressing it
            // closes the alert.
            oPage.ViewModel.DisplayAlertCommandCommand.Execute("1");
            Assert.False(oPage.ViewModel.ShowDisplayAlert);
        }

        [Fact]
        public void AlertButtonsRunTheirOwnActions()
        {
            CRootPage oPage = StartRootPage();
            string strChosen = null;
            // The alert is sent as a message, and the root view model shows it with one caption
            // for each button given.
            Syrovex.NewsApp.Util.CNewsTool.SendMessage(new Syrovex.NewsApp.Messages.CDisplayAlertMessage("Title", "Text",
                new Syrovex.NewsApp.Messages.CAlertButton("Keep", _ => strChosen = "keep"),
                new Syrovex.NewsApp.Messages.CAlertButton("Delete", _ => strChosen = "delete")));

            Assert.True(oPage.ViewModel.ShowDisplayAlert);
            Assert.Equal(("Keep", "Delete"), (oPage.ViewModel.DisplayAlertButton1Caption, oPage.ViewModel.DisplayAlertButton2Caption));
            // Only two buttons were given, so the third button stays hidden.
            Assert.False(oPage.ViewModel.ShowDisplayAlertButton3);

            // "2" runs the action of the second button, and then the alert closes.
            oPage.ViewModel.DisplayAlertCommandCommand.Execute("2");

            Assert.Equal("delete", strChosen);
            Assert.False(oPage.ViewModel.ShowDisplayAlert);
        }

        [Fact]
        public void ScreensStackPerModeAndTheLastOneStays()
        {
            CRootPage oPage = StartRootPage();
            SkipToIssues(oPage);
            Microsoft.Maui.Controls.View oIssueView = oPage.EPaperViewStack.Top;

            // Pushing onto the current mode's stack hides the screen below instead of removing it.
            oPage.PushViewToStack(typeof(CSettingsViewModel), null, Syrovex.NewsApp.Util.PageAnimation.None, true, Syrovex.NewsApp.Util.ClearStack.None);
            Assert.IsType<CSettingsView>(oPage.EPaperViewStack.Top);
            Assert.Equal(2, oPage.EPaperViewStack.Count);
            Assert.False(oIssueView.IsVisible);

            // Popping removes the top screen and shows the one below again.
            oPage.PopViewFromStack();
            Assert.Same(oIssueView, oPage.EPaperViewStack.Top);
            Assert.True(oIssueView.IsVisible);
            // The last screen on a stack is not popped.
            oPage.PopViewFromStack();
            Assert.Same(oIssueView, oPage.EPaperViewStack.Top);

            // A bottom-bar command replaces the mode's screens.
            oPage.ViewModel.SettingsCommand.Execute(null);
            Assert.IsType<CSettingsView>(Assert.Single(oPage.EPaperViewStack.Views));
        }

        [Fact]
        public void StartWithLiveNewsIsSavedWhenTheSettingsCloseAndTheNextStartBeginsThere()
        {
            CRootPage oPage = StartRootPage();
            SkipToIssues(oPage);
            oPage.ViewModel.SettingsCommand.Execute(null);
            CSettingsViewModel oSettings = Assert.IsType<CSettingsView>(oPage.EPaperViewStack.Top).ViewModel;
            Assert.True(oSettings.ModeChangeAllowed);

            oSettings.StartWithLiveNews = true;
            // Command1 closes the settings screen, which saves the choice, and the issue screen is
            // back on top.
            oPage.ViewModel.Command1Command.Execute(null);

            Assert.IsType<CEPaperIssueView>(oPage.EPaperViewStack.Top);
            // A second root page from the same app reads the saved setting, so its skip goes
            // straight to live news and leaves the e-paper stack empty.
            CRootPage oNextStart = StartRootPage();
            oNextStart.LaunchView.SkipButton.Command.Execute(null);
            Assert.True(oNextStart.LiveNewsViewStack.IsVisible);
            Assert.IsType<CWebLiveNewsView>(oNextStart.LiveNewsViewStack.Top);
            Assert.Equal(0, oNextStart.EPaperViewStack.Count);
        }

        [Fact]
        public void MyTopicsKeepTheMainLocalityCheckedAndGoBackToTheServerWhenLeft()
        {
            CRootPage oPage = StartRootPage();
            SkipToIssues(oPage);
            oPage.PushViewToStack(typeof(CUserPersonalizationViewModel), null, Syrovex.NewsApp.Util.PageAnimation.None, true, Syrovex.NewsApp.Util.ClearStack.None);
            CUserPersonalizationViewModel oTopics = Assert.IsType<CUserPersonalizationView>(oPage.EPaperViewStack.Top).ViewModel;
            // Localities and sections load from the server after the screen has opened.
            WaitUntil(() => oTopics.Localities.Count == 2 && oTopics.Sections.Count == 1);

            // The checked locality is the main one and cannot be unchecked.
            Assert.Equal("Village", oTopics.MainLocality.Name);
            Assert.Same(oTopics.MainLocality, Assert.Single(oTopics.DisabledLocalities));
            // Making Town the main locality checks it, and Village stays checked too, as the sent
            // ids show.
            oTopics.MainLocality = oTopics.Localities[0];
            Assert.True(oTopics.Localities[0].Checked);
            // Unchecking the only section leaves strSectionIds empty in the form that gets sent.
            oTopics.Sections[0].Checked = false;

            // Leaving the screen is what sends the choices to the server.
            oPage.PopViewFromStack();

            WaitUntil(() => m_oServer.Requests.Any(o => o.PathAndQuery == "/controller/SetLiveNewsUserPersonalization"));
            string strBody = m_oServer.Requests.Single(o => o.PathAndQuery == "/controller/SetLiveNewsUserPersonalization").Body;
            // The form has main locality 5 and locality ids 5 and 6, joined by a comma that is
            // encoded as %2C.
            Assert.Equal("kMainLocalityId=5&strLocalityIds=5%2C6&strSectionIds=&strInternetTagIds=", strBody);
        }

        [Fact]
        public void InternetTagsAreSearchedFromThreeLettersAndAChosenOneIsKept()
        {
            CRootPage oPage = StartRootPage();
            SkipToIssues(oPage);
            oPage.PushViewToStack(typeof(CAdditionalInternetTagsViewModel), null, Syrovex.NewsApp.Util.PageAnimation.None, true, Syrovex.NewsApp.Util.ClearStack.None);
            CAdditionalInternetTagsViewModel oTags = Assert.IsType<CAdditionalInternetTagsView>(oPage.EPaperViewStack.Top).ViewModel;

            // Two letters start no search, and the results stay empty.
            oTags.Filter = "Te";
            Assert.Empty(oTags.SearchResultList);
            Assert.DoesNotContain(m_oServer.Requests, o => o.PathAndQuery.StartsWith("/controller/SearchInternetTags"));

            // From three letters on, the filter is sent as strSearch.
            oTags.Filter = "Ten";
            WaitUntil(() => oTags.SearchResultList.Count == 2);
            Assert.Contains(m_oServer.Requests, o => o.PathAndQuery == "/controller/SearchInternetTags?strSearch=Ten");
            // Choosing a result moves it from the results to the tag list and stores it as a
            // CInternetTag row.
            oTags.SelectedSearchResult = oTags.SearchResultList[0];

            Assert.Equal("Tennis", Assert.Single(oTags.InternetTagList).DisplayName);
            Assert.Equal("Tennis clubs", Assert.Single(oTags.SearchResultList).DisplayName);
            Assert.Equal(31, Assert.Single(m_oApp.Services.GetRequiredService<IDataService>().LoadAll<Syrovex.NewsApp.Model.CInternetTag>()).Id);
        }

        [Fact]
        public void TheTutorialFollowsTheFirstStartOnlyAndShowsThePagesOfTheAppsModes()
        {
            CRootPage oPage = StartRootPage();
            // On the first start the tutorial comes up once the launch screen is skipped.
            oPage.LaunchView.SkipButton.Command.Execute(null);
            CRootViewModel oRoot = oPage.ViewModel;

            // The app has both modes: all nine pages.
            Assert.True(oRoot.EnableTutorial);
            Assert.Equal(9, oRoot.TutorialPages.Count);
            // Eight steps from position 0 reach the last page, position 8, and one more step ends
            // the tutorial.
            for (int nPage = 1; nPage < 9; nPage++)
                oRoot.NextTutorialPageCommand.Execute(null);
            Assert.Equal(8, oRoot.TutorialPagePosition);
            oRoot.NextTutorialPageCommand.Execute(null);
            Assert.False(oRoot.EnableTutorial);

            // StartApp after the tutorial does not bring it back, and the settings row records the
            // tutorial as shown.
            oRoot.StartApp();
            Assert.False(oRoot.EnableTutorial);
            Assert.True(m_oApp.Services.GetRequiredService<IDataService>().LoadFirst<Syrovex.NewsApp.Model.CSettings>().TutorialShown);
        }
    }
}
