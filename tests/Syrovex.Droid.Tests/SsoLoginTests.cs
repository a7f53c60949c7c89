using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using AndroidHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Newtonsoft.Json.Linq;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.View;
using Xunit;

namespace Syrovex.Droid.Tests
{
    /// <summary>
    /// The SSO login in the portal view from MainActivity's start, against the servers' stand-in: the user types into the
    /// SSO page's form and sends it, the app keeps the login, shows the portal's pages for it and ends it.
    /// </summary>
    public class SsoLoginTests : IDisposable
    {
        private readonly SyrovexServer.Server m_oServer;
        private readonly IDataService m_oData;
        private Activity m_oActivity;

        public SsoLoginTests()
        {
            DroidHost.Start();
            m_oServer = DroidHost.StartServer();
            // A fresh install with this server's configuration (the SSO's retransfer address).
            m_oData = DroidHost.FreshInstall();
        }

        public void Dispose()
        {
            Finish();
            m_oServer.Dispose();
            // The next test of the run starts as a fresh install again.
            m_oData.DeleteAll<CLogin>();
            m_oData.DeleteAll<CSettings>();
        }

        /// <summary>
        /// "login" shows the SSO page; sent with a wrong password the page comes back with its message and nobody is
        /// logged in; with the right one the view reaches the retransfer address and the app keeps the server's tokens.
        /// </summary>
        [Fact]
        public void AWrongPasswordKeepsTheSsoPageTheRightOneStoresTheLogin()
        {
            Launch();
            Assert.True(MauiPageTree.Tap(m_oActivity, "login"));
            Android.Webkit.WebView oPage = SsoPage();

            oPage.SubmitForm(new Dictionary<string, string> { ["username"] = "reader", ["password"] = "wrong" });

            Assert.True(DroidHost.RunUntil(() => oPage.LoadedData.Contains("Wrong user name or password.")));
            Assert.Contains("<form", oPage.LoadedData);
            Assert.False(m_oData.LoggedIn());

            oPage.SubmitForm(new Dictionary<string, string> { ["username"] = "reader", ["password"] = "reader" });

            // Until the login view has closed (its 2 s timer), so it pops no screen of a later test.
            Assert.True(DroidHost.RunUntil(() => m_oData.LoggedIn() && !(CNewsApp.RootPage.CurrentViewStack.Top is CWebLiveNewsLoginView)));
            Assert.Equal(m_oServer.SsoUrl + "/retransfer", oPage.Url);
            CLogin oLogin = m_oData.LoadFirst<CLogin>();
            Assert.Equal(("reader", "u-1"), (oLogin.UserName, oLogin.UserGuid));
            Assert.True((bool)Controller("IsActive?strSessionGuid=" + oLogin.SessionGuid)["sessionActive"]);
            Assert.NotNull(Controller("token?grant_type=refresh_token&refresh_token=" + oLogin.RefreshToken)["access_token"]);
        }

        /// <summary>
        /// Logged in, then started again: the live news show the portal's My Topics with the user's stories.
        /// </summary>
        [Fact]
        public void MyTopicsShowTheUsersStoriesAfterARestart()
        {
            Launch();
            LogIn();
            Finish();

            m_oActivity = ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            Assert.True(DroidHost.RunUntil(() => MauiPageTree.ShownPage(m_oActivity) is CRootPage oPage && oPage.CurrentViewStack.Top is CEPaperIssueView));
            MauiPageTree.Tap(m_oActivity, MaterialSymbols.Close);
            Assert.True(MauiPageTree.Tap(m_oActivity, MaterialSymbols.Newspaper));

            Assert.True(DroidHost.RunUntil(() => Portal()?.LoadedData?.Contains("<h1>My Topics</h1>") == true));
            string strPage = Portal().LoadedData;
            Assert.Contains("<p class=\"user\">reader</p>", strPage);
            Assert.Contains("Tram line approved", strPage);
            Assert.Contains("Derby won", strPage);
        }

        /// <summary>
        /// "logout" in the settings ends the session at the server: its session guid is no longer active there.
        /// </summary>
        [Fact]
        public void LogoutEndsTheSessionAtTheServer()
        {
            Launch();
            LogIn();
            string strSession = m_oData.LoadFirst<CLogin>().SessionGuid;
            Assert.True((bool)Controller("IsActive?strSessionGuid=" + strSession)["sessionActive"]);
            MauiPageTree.Tap(m_oActivity, MaterialSymbols.Close);
            Assert.True(MauiPageTree.Tap(m_oActivity, "Settings"));
            Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.CurrentViewStack.Top is CSettingsView));

            Assert.True(MauiPageTree.Tap(m_oActivity, "logout"));

            Assert.True(DroidHost.RunUntil(() => !m_oData.LoggedIn()));
            Assert.False((bool)Controller("IsActive?strSessionGuid=" + strSession)["sessionActive"]);
        }

        /// <summary>
        /// MainActivity as the launcher starts it, until the launch screen shows its buttons.
        /// </summary>
        private void Launch()
        {
            m_oActivity = ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage?.LaunchView.ShowButtons == true && m_oData.LoadFirst<CNewsAppConfiguration>() != null));
        }

        private void Finish()
        {
            if (m_oActivity == null)
                return;
            ActivityHost.Finish(m_oActivity);
            DroidHost.RunUntil(() => m_oActivity.IsDestroyed);
            m_oActivity = null;
        }

        /// <summary>
        /// "login", then the user's name and password into the SSO page's form, until the login view has closed.
        /// </summary>
        private void LogIn()
        {
            Assert.True(MauiPageTree.Tap(m_oActivity, "login"));
            SsoPage().SubmitForm(new Dictionary<string, string> { ["username"] = "reader", ["password"] = "reader" });
            Assert.True(DroidHost.RunUntil(() => m_oData.LoggedIn() && !(CNewsApp.RootPage.CurrentViewStack.Top is CWebLiveNewsLoginView)));
        }

        /// <summary>
        /// The web view of the shown login view, once it shows the SSO page's form.
        /// </summary>
        private Android.Webkit.WebView SsoPage()
        {
            Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage.CurrentViewStack.Top is CWebLiveNewsLoginView && Portal()?.LoadedData?.Contains("<form") == true));
            return Portal();
        }

        /// <summary>
        /// The web view of the portal view on top of the shown stack, as its renderer shows it.
        /// </summary>
        private static Android.Webkit.WebView Portal() =>
            (((IElementController)CNewsApp.RootPage.CurrentViewStack.Top)?.Descendants().OfType<PortalWebView>().SingleOrDefault()?.Handler as PortalWebViewRenderer)?.Control;

        private JToken Controller(string strActionAndQuery)
        {
            using HttpClient oClient = new HttpClient();
            return JToken.Parse(oClient.GetStringAsync(m_oServer.ControllerUrl + "/" + strActionAndQuery).Result);
        }
    }
}
