using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Android.App;
using Android.Content;
using AndroidHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.View;
using Syrovex.NewsApp.ViewModel;
using Xunit;

namespace Syrovex.Droid.Tests
{
    /// <summary>
    /// Screens reached from MainActivity's start by taps, against the servers' stand-in: the live tiles, the edition named
    /// on return, the logout in the settings, the additional internet tags, the tutorial after the first start's login.
    /// </summary>
    public class SettingsAndLoginTests : IDisposable
    {
        private readonly SyrovexServer.Server m_oServer;
        private readonly IDataService m_oData;
        private Activity m_oActivity;

        public SettingsAndLoginTests()
        {
            DroidHost.Start();
            m_oServer = DroidHost.StartServer();
            // Each test starts as a fresh install.
            m_oData = DroidHost.FreshInstall();
            m_oData.DeleteAll<CInternetTag>();
        }

        public void Dispose()
        {
            if (m_oActivity != null)
            {
                ActivityHost.Finish(m_oActivity);
                DroidHost.RunUntil(() => m_oActivity.IsDestroyed);
            }
            m_oServer.Dispose();
            // The next test of the run starts as a fresh install again.
            m_oData.DeleteAll<CLogin>();
            m_oData.DeleteAll<CSettings>();
            m_oData.DeleteAll<CInternetTag>();
        }

        private CRootPage Root => CNewsApp.RootPage;

        /// <summary>
        /// MainActivity as the launcher starts it, until the launch screen shows its buttons.
        /// </summary>
        private void Launch()
        {
            m_oActivity = ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            Assert.True(DroidHost.RunUntil(() => Root?.LaunchView.ShowButtons == true && m_oData.LoadFirst<CNewsAppConfiguration>() != null));
        }

        private string Shown()
        {
            StringWriter oWriter = new StringWriter();
            Assert.True(MauiPageTree.Print(oWriter, m_oActivity));
            return oWriter.ToString();
        }

        /// <summary>
        /// A user's tap comes on the main queue (the tapped view's awaits continue there).
        /// </summary>
        private void Tap(string strText)
        {
            DroidHost.Tap(m_oActivity, strText);
            DroidHost.RunUntil(() => false, 0.2);
        }

        private T Top<T>() where T : class
        {
            Assert.True(DroidHost.RunUntil(() => Root.CurrentViewStack.Top is T), $"no {typeof(T).Name} shown");
            DroidHost.RunUntil(() => false, 0.2);
            return (T)(object)Root.CurrentViewStack.Top;
        }

        /// <summary>
        /// The user logs in at the SSO page of the servers' stand-in; its cookies go to the app's login as the login view
        /// hands them on.
        /// </summary>
        private void LogIn()
        {
            using HttpClient oClient = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() });
            HttpResponseMessage oAnswer = oClient.PostAsync(m_oServer.SsoUrl + "/login", new FormUrlEncodedContent(new Dictionary<string, string> { ["username"] = "reader", ["password"] = "reader" })).Result;
            Dictionary<string, string> oCookies = oAnswer.Headers.GetValues("Set-Cookie").Select(s => s.Split(';')[0].Split('=', 2))
                .ToDictionary(a => a[0].Replace("wcms_sso_", ""), a => a[1]);
            CWebLiveNewsLoginService.OnAuthDataReceivedAsync(oCookies).Wait();
            Assert.True(m_oData.LoggedIn());
        }

        private JToken Controller(string strAction, string strAccessToken = null)
        {
            using HttpClient oClient = new HttpClient();
            if (strAccessToken != null)
                oClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", strAccessToken);
            return JObject.Parse(oClient.GetStringAsync(m_oServer.ControllerUrl + "/" + strAction).Result)["Content"];
        }

        /// <summary>
        /// Logged in (the tutorial closed), the settings open from the bottom bar.
        /// </summary>
        private CSettingsView OpenSettingsLoggedIn()
        {
            Launch();
            LogIn();
            Tap(MaterialSymbols.Close);
            Tap("Settings");
            return Top<CSettingsView>();
        }

        /// <summary>
        /// The login skipped (the tutorial closed), the settings open from the bottom bar.
        /// </summary>
        private void OpenSettingsSkipped()
        {
            Launch();
            Tap("skip");
            Tap(MaterialSymbols.Close);
            Tap("Settings");
        }

        /// <summary>
        /// The settings' edit button of the "more topics" tiles, the login skipped.
        /// </summary>
        private CEditLiveTilesView OpenEditLiveTiles()
        {
            OpenSettingsSkipped();
            // The edit button has no caption to tap by; its command is the one it runs.
            Top<CSettingsView>().ViewModel.EditMoreTopicsTilesCommand.Execute(null);
            return Top<CEditLiveTilesView>();
        }

        /// <summary>
        /// Each live tile keeps the section chosen in it, and each module's own section goes to the server.
        /// </summary>
        [Fact]
        public void EachLiveTileKeepsItsOwnSectionAndSendsIt()
        {
            CEditLiveTilesView oView = OpenEditLiveTiles();
            // The tiles of the server's two modules, each offering the three sections.
            Func<Dictionary<int, Picker>> fnTiles = () => oView.GetVisualTreeDescendants().OfType<CEditLiveTileControl>()
                .ToDictionary(o => o.Module.Id, o => o.GetVisualTreeDescendants().OfType<Picker>().Single());
            Assert.True(DroidHost.RunUntil(() => fnTiles().Count == 2 && fnTiles().Values.All(o => o.Items.Count == 3)));
            Dictionary<int, Picker> oTiles = fnTiles();

            oTiles[41].SelectedIndex = 0;
            oTiles[42].SelectedIndex = 2;

            Assert.Equal(("Politics", "Culture"), (oTiles[41].Items[oTiles[41].SelectedIndex], oTiles[42].Items[oTiles[42].SelectedIndex]));
            Tap(MaterialSymbols.ArrowBack);
            Assert.True(DroidHost.RunUntil(() => Controller("Modules").All(o => o["SectionId"] != null)));
            Assert.Equal(new Dictionary<int, int> { [41] = 1, [42] = 3 }, Controller("Modules").ToDictionary(o => (int)o["Id"], o => (int)o["SectionId"]));
        }

        /// <summary>
        /// The edit-tiles screen shows one tile per module, named, one below the other.
        /// </summary>
        [Fact]
        public void EditLiveTilesShowsEachModulesNamedTileAtItsOwnPlace()
        {
            CEditLiveTilesView oView = OpenEditLiveTiles();
            Func<List<CEditLiveTileControl>> fnTiles = () => oView.GetVisualTreeDescendants().OfType<CEditLiveTileControl>().ToList();
            Assert.True(DroidHost.RunUntil(() => fnTiles().Count == 2));

            Assert.Equal(new[] { 41, 42 }, fnTiles().Select(o => o.Module.Id).Order());
            Assert.Equal(2, fnTiles().Select(o => AbsoluteLayout.GetLayoutBounds(o).Y).Distinct().Count());
            string strShown = Shown();
            Assert.Contains("Label \"Start tile 1\"", strShown);
            Assert.Contains("Label \"Start tile 2\"", strShown);
        }

        /// <summary>
        /// Modules answered off the main queue have their tiles built on the main queue, as a device's dispatcher does.
        /// </summary>
        [Fact]
        public void LiveTilesOfAnAnswerOffTheMainQueueAreBuiltOnIt()
        {
            CEditLiveTilesView oView = OpenEditLiveTiles();
            List<bool> oAddedOnMain = new List<bool>();
            oView.DescendantAdded += (oSender, oArgs) => oAddedOnMain.Add(Android.OS.Looper.MainLooper.IsCurrentThread);

            System.Threading.Tasks.Task.Run(() => oView.ViewModel.Initialize(null));

            Assert.True(DroidHost.RunUntil(() => oAddedOnMain.Count > 0 && oView.GetVisualTreeDescendants().OfType<CEditLiveTileControl>().Count() == 2));
            Assert.All(oAddedOnMain, Assert.True);
        }

        /// <summary>
        /// Back from choosing another edition, the settings name the newly chosen one.
        /// </summary>
        [Fact]
        public void BackFromTheEditionsTheSettingsNameTheChosenEdition()
        {
            OpenSettingsSkipped();
            Tap("my ePaper editions: City edition");
            Top<CEditEPaperEditionView>();
            try
            {
                Tap("region");
                Tap(MaterialSymbols.ArrowBack);
                Top<CSettingsView>();
                Assert.Contains("Region edition\"", Shown());
            }
            finally
            {
                // The other tests start with the first edition active.
                foreach (CEdition oEdition in m_oData.LoadAll<CEdition>())
                {
                    oEdition.IsActive = oEdition.Id == 1;
                    m_oData.Save(oEdition);
                }
            }
        }

        /// <summary>
        /// "logout" in the settings: once the logout is done, the settings show "login" and no user.
        /// </summary>
        [Fact]
        public void AfterLogoutTheSettingsShowLogin()
        {
            OpenSettingsLoggedIn();
            Assert.Contains("Label \"Rea Der\"", Shown());

            Tap("logout");

            Assert.True(DroidHost.RunUntil(() => !m_oData.LoggedIn() && Shown().Contains("Button \"login\"")));
            Assert.DoesNotContain("Rea Der", Shown());
        }

        /// <summary>
        /// An additional internet tag chosen under "my topics" goes to the server with the user's topics.
        /// </summary>
        [Fact]
        public void ChosenAdditionalInternetTagsAreSentWithMyTopics()
        {
            // The "my topics" button has no caption to tap by; its command is the one it runs.
            OpenSettingsLoggedIn().ViewModel.MyTopicsCommand.Execute(null);
            Top<CUserPersonalizationView>();
            Tap("additional internet tags");
            CAdditionalInternetTagsView oTags = Top<CAdditionalInternetTagsView>();
            oTags.GetVisualTreeDescendants().OfType<SearchBar>().Single().Text = "Jaz";
            ListView oResults = oTags.GetVisualTreeDescendants().OfType<ListView>().Single();
            Assert.True(DroidHost.RunUntil(() => oResults.ItemsSource?.Cast<CInternetTag>().Count() == 1));
            oResults.SelectedItem = oResults.ItemsSource.Cast<CInternetTag>().Single();

            Tap(MaterialSymbols.ArrowBack);
            Top<CUserPersonalizationView>();
            // Back at my topics, the chosen tag is counted.
            Assert.Contains("Label \"1 ", Shown());
            Tap(MaterialSymbols.ArrowBack);

            string strToken = m_oData.LoadFirst<CLogin>().AccessToken;
            Assert.True(DroidHost.RunUntil(() => Controller("LiveNewsUserPersonalization", strToken)["strInternetTagIds"] != null));
            Assert.Equal("32", (string)Controller("LiveNewsUserPersonalization", strToken)["strInternetTagIds"]);
        }

        /// <summary>
        /// First start, "login": the SSO login view shows without the first-start tutorial over it; once the login view
        /// has closed, the tutorial comes.
        /// </summary>
        [Fact]
        public void TheFirstStartsTutorialComesOnceTheLoginViewHasClosed()
        {
            Launch();

            Tap("login");

            Top<CWebLiveNewsLoginView>();
            Assert.DoesNotContain("Button \"Continue\"", Shown());
            Tap(MaterialSymbols.ArrowBack);
            Top<CEPaperIssueView>();
            string strShown = Shown();
            Assert.Contains("Label \"Welcome\"", strShown);
            Assert.Contains("Button \"Continue\"", strShown);
        }
    }
}
