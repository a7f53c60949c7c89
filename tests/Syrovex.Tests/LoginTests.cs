/*
 * Drives the web login from start to end in the app's own service container, with a LocalServer
 * answering both the SSO user-info endpoint and the controller. Auth data from the web sign-in
 * goes to CWebLiveNewsLoginService.OnAuthDataReceivedAsync, which reports success or failure on
 * the message bus. On success it stores a CLogin filled from the tokens and from the user-info
 * answer. Logout then calls Deactivate with the session guid and removes the login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Xunit;

namespace Syrovex.Tests
{
    /// <summary>
    /// The live-news login: the web SSO hands over its tokens, the app asks the user info and
    /// keeps the login; logging out ends the session at the controller.
    /// </summary>
    public class LoginTests
    {
        [Fact]
        public async Task WebLoginStoresTheUserAndLogoutEndsTheSession()
        {
            using LocalServer oServer = new LocalServer((oRequest, _) => oRequest.Url.AbsolutePath switch
            {
                "/sso/userinfo" when oRequest.Headers["Authorization"] == "Bearer at-1"
                    => LocalServer.Text("{\"sub\":\"u-1\",\"preferred_username\":\"jdoe\",\"given_name\":\"Jo\",\"family_name\":\"Doe\"}"),
                "/controller/Deactivate" => LocalServer.Text("Successfully logged out."),
                _ => LocalServer.Text("", 401)
            });
            MauiApp oApp = ScreensHost.Build();
            ((CInfrastructure)oApp.Services.GetRequiredService<IConfiguration>().Infrastructure).ControllerUrl = oServer.BaseUrl + "controller";
            IDataService oData = oApp.Services.GetRequiredService<IDataService>();
            IMessageBus oBus = oApp.Services.GetRequiredService<IMessageBus>();
            // The user-info URL comes from the stored app configuration row, not from the
            // infrastructure settings.
            oData.Save(new CNewsAppConfiguration { Id = 1, SsoUserInfoUrl = oServer.BaseUrl + "sso/userinfo" });

            TaskCompletionSource<INewsAppMessage> oResult = new();
            // Both results complete one task, so the test awaits whichever one the login sends.
            oBus.Subscribe<CLoginSucceededMessage>(4711, oMsg => oResult.TrySetResult(oMsg));
            oBus.Subscribe<CLoginFailedMessage>(4711, oMsg => oResult.TrySetResult(oMsg));

            // An answer with an error is refused and stores nothing.
            await CWebLiveNewsLoginService.OnAuthDataReceivedAsync(new Dictionary<string, string> { { "access_token", "at-1" }, { "error", "denied" } });
            Assert.IsType<CLoginFailedMessage>(await oResult.Task);
            Assert.False(oData.LoggedIn());

            // A new completion source is needed because the first one has already completed, and a
            // second TrySetResult on it would be ignored.
            oResult = new();
            await CWebLiveNewsLoginService.OnAuthDataReceivedAsync(new Dictionary<string, string>
            {
                { "access_token", "at-1" }, { "refresh_token", "rt-1" }, { "expires_in", "3600" }, { "session_guid", "s-1" }
            });
            // User info is asked for with the access token as bearer; the server answers only that
            // exact header, so success shows the token was sent.
            Assert.Equal("at-1", Assert.IsType<CLoginSucceededMessage>(await oResult.Task).AccessToken);
            CLogin oLogin = oData.LoadFirst<CLogin>();
            Assert.Equal(("jdoe", "Jo", "Doe", "u-1", "rt-1", "s-1"), (oLogin.UserName, oLogin.FirstName, oLogin.LastName, oLogin.UserGuid, oLogin.RefreshToken, oLogin.SessionGuid));
            // An expires_in of 3600 seconds gives an expiry about an hour from now; the window of
            // 100 seconds either side allows for the time the test takes to run.
            Assert.InRange(oLogin.ExpiryDate, DateTime.Now.AddSeconds(3500), DateTime.Now.AddSeconds(3700));

            // Logout completes in the background, so the loop polls for up to 100 × 20 ms until
            // the login row is gone.
            oApp.Services.GetRequiredService<ILoginService>().Logout(oApp.Services.GetRequiredService<IRestService>(), oData);
            for (int nTry = 0; nTry < 100 && oData.LoggedIn(); nTry++)
                await Task.Delay(20);
            Assert.False(oData.LoggedIn());
            var oDeactivate = oServer.Requests.Single(o => o.PathAndQuery.StartsWith("/controller/Deactivate"));
            // Deactivate carries the session guid from the auth data as a query parameter, and the
            // access token as bearer.
            Assert.Equal(("/controller/Deactivate?strSessionGuid=s-1", "Bearer at-1"), (oDeactivate.PathAndQuery, oDeactivate.Authorization));
        }
    }
}
