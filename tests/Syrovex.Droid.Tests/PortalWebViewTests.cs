using System;
using System.Collections.Generic;
using Android.Webkit;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using Android.App;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class PortalWebViewTests
    {
        /// <summary>
        /// The portal view opens the SSO login page; when the SSO sends it back to the login's retransfer address, the
        /// portal's SSO cookies go to the login command, and the portal's logout page runs the logout command.
        /// </summary>
        [Fact]
        public void SsoCookiesReachTheLoginCommandAndTheLogoutPageLogsOut()
        {
            DroidHost.Start();
            CInfrastructure oInfrastructure = (CInfrastructure)DroidHost.App.Services.GetRequiredService<IConfiguration>().Infrastructure;
            (string strMyTopics, string strSso) = (oInfrastructure.MyTopicsUrl, oInfrastructure.SsoUrl);
            try
            {
                oInfrastructure.MyTopicsUrl = "http://portal.test/mytopics";
                oInfrastructure.SsoUrl = "http://sso.test";
                Dictionary<string, string> oLogin = null;
                bool bLoggedOut = false;
                PortalWebView oPortal = new PortalWebView
                {
                    Uri = "http://sso.test/login".AddRetransferUrl("http://portal.test/sso/back"),
                    LoginCommand = new Command<Dictionary<string, string>>(o => oLogin = o),
                    LogoutCommand = new Command(() => bLoggedOut = true)
                };
                PortalWebViewRenderer oRenderer = new PortalWebViewRenderer(Android.App.Application.Context);

                oRenderer.SetElement(oPortal);
                // The login page itself is no authorization response.
                Assert.False(DroidHost.RunUntil(() => oLogin != null, 0.5));

                CookieManager.Instance.SetCookie("http://portal.test/", AppConstants.WcmsSsoAccessTokenCookieName + "=tok-1");
                CookieManager.Instance.SetCookie("http://portal.test/", AppConstants.WcmsSsoSessionGuidCookieName + "=guid-1");
                oRenderer.Control.LoadUrl("http://portal.test/sso/back?state=7");
                Assert.True(DroidHost.RunUntil(() => oLogin != null));

                Assert.Equal(new Dictionary<string, string> { ["access_token"] = "tok-1", ["expires_in"] = "", ["refresh_token"] = "", ["session_guid"] = "guid-1" }, oLogin);
                Assert.False(bLoggedOut);

                oRenderer.Control.LoadUrl("http://portal.test/logout");
                Assert.True(DroidHost.RunUntil(() => bLoggedOut));
            }
            finally
            {
                (oInfrastructure.MyTopicsUrl, oInfrastructure.SsoUrl) = (strMyTopics, strSso);
            }
        }
    
        /// <summary>
        /// A link to a site outside the portal and the SSO opens in the browser (a view intent) and not in the view; a
        /// portal link loads in the view and is reported as a navigation.
        /// </summary>
        [Fact]
        public void LinksOutsideThePortalOpenInTheBrowser()
        {
            WithPortal(() =>
            {
                bool bNavigated = false;
                PortalWebView oPortal = new PortalWebView { Uri = "http://portal.test/mytopics" };
                oPortal.NavigationStarted += (_, _) => bNavigated = true;
                PortalWebViewRenderer oRenderer = new PortalWebViewRenderer(Android.App.Application.Context);
                oRenderer.SetElement(oPortal);

                oRenderer.Control.FollowLink("https://elsewhere.test/article?id=5");

                Assert.True(DroidHost.RunUntil(() => ActivityHost.ExternalIntents.Any(o => o.Data?.ToString() == "https://elsewhere.test/article?id=5")));
                Assert.Equal("http://portal.test/mytopics", oRenderer.Control.Url);
                Assert.False(bNavigated);

                oRenderer.Control.FollowLink("http://portal.test/mytopics/page2");

                Assert.True(bNavigated);
                Assert.Equal("http://portal.test/mytopics/page2", oRenderer.Control.Url);
            });
        }

        /// <summary>
        /// The page's script hands its HTML to the app through the JS bridge; the single-byte escapes it sends come back
        /// as the characters they stand for.
        /// </summary>
        [Fact]
        public void HtmlFromThePageScriptReachesTheElementDecoded()
        {
            WithPortal(() =>
            {
                (string Url, string Html)? oTransferred = null;
                PortalWebView oPortal = new PortalWebView { Uri = "http://portal.test/mytopics" };
                oPortal.HtmlTransferred += (_, o) => oTransferred = o;
                PortalWebViewRenderer oRenderer = new PortalWebViewRenderer(Android.App.Application.Context);
                oRenderer.SetElement(oPortal);
                JSPortalBridge oBridge = (JSPortalBridge)oRenderer.Control.JavascriptInterfaces["jsBridge"];

                oBridge.InvokeAction("<p>Gr%FC%DFe%20aus%20K%F6ln%3F %26 mehr</p>");

                Assert.True(DroidHost.RunUntil(() => oTransferred != null));
                Assert.Equal(("http://portal.test/mytopics", "<p>Grüße aus Köln? & mehr</p>"), oTransferred.Value);
            });
        }

        private static void WithPortal(Action fnTest)
        {
            DroidHost.Start();
            CInfrastructure oInfrastructure = (CInfrastructure)DroidHost.App.Services.GetRequiredService<IConfiguration>().Infrastructure;
            (string strMyTopics, string strSso) = (oInfrastructure.MyTopicsUrl, oInfrastructure.SsoUrl);
            try
            {
                oInfrastructure.MyTopicsUrl = "http://portal.test/mytopics";
                oInfrastructure.SsoUrl = "http://sso.test";
                fnTest();
            }
            finally
            {
                (oInfrastructure.MyTopicsUrl, oInfrastructure.SsoUrl) = (strMyTopics, strSso);
            }
        }
}
}
