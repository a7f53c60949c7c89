using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// What every login does besides signing in: ending the session at the controller, checking
    /// that the session lives, renewing the access token, and forgetting the user locally.
    /// </summary>
    public abstract class CLoginService : ILoginService
    {
        protected IDataService m_oDataService;
        protected IConfiguration m_oConfig;

        protected CLoginService(IDataService oDataService, IConfiguration oConfig)
        {
            m_oDataService = oDataService;
            m_oConfig = oConfig;
        }

        public abstract void Login();

        /// <summary>
        /// Deactivates the session at the controller, signs out of analytics and clears the stored
        /// login once the controller has answered; then tells that the login has ended.
        /// </summary>
        public virtual void Logout(IRestService oRestService, IDataService oDataService)
        {
            CLogin oLogin = oDataService.LoadFirst<CLogin>();
            if (oLogin == null || !oLogin.LoggedIn)
                return;

            CAnalyticsTool.SignOut(oLogin);
            oRestService.Request<string>(this, CNewsApp.GetControllerUrl(), true, RequestAction.Deactivate, null, null,
                    strError => CNewsTool.WriteLine(strError, false, nameof(Logout)),
                    new CRequestParam("strSessionGuid", oLogin.SessionGuid))
                .ContinueWith(_ =>
                {
                    ClearLogin(oDataService);
                    CNewsTool.SendMessage(new CLoginFailedMessage("logged out"));
                });
        }

        /// <summary>
        /// A session the controller no longer knows ends the login here too.
        /// </summary>
        public virtual void CheckSessionAlive(IRestService oRestService, IDataService oDataService)
        {
            CLogin oLogin = oDataService.LoadFirst<CLogin>();
            if (oLogin == null || !oLogin.LoggedIn)
                return;

            oRestService.Request<CCheckSessionGuid>(this, CNewsApp.GetControllerUrl(), true, RequestAction.IsActive, oResult =>
            {
                if (oResult != null && oResult.success && !oResult.sessionActive)
                {
                    ClearLogin(oDataService);
                    CNewsTool.SendMessage(new CLoginFailedMessage("session ended"));
                }
            }, null, strError => CNewsTool.WriteLine(strError, false, nameof(CheckSessionAlive)),
            new CRequestParam("strSessionGuid", oLogin.SessionGuid)).LogExceptions();
        }

        /// <summary>
        /// Renews the access token with the refresh token (RequestAction.token); the stored login,
        /// renewed or not.
        /// </summary>
        public virtual async Task<CLogin> RefreshToken()
        {
            CLogin oLogin = m_oDataService.LoadFirst<CLogin>();
            if (oLogin == null || string.IsNullOrEmpty(oLogin.RefreshToken) || !CNewsTool.GetService(out IRestService oRestService))
                return oLogin;

            Dictionary<string, string> oTokens = null;
            await oRestService.Request<Dictionary<string, string>>(null, CNewsApp.GetControllerUrl(), false, RequestAction.token,
                oAnswer => oTokens = oAnswer, null, strError => CNewsTool.WriteLine(strError, false, nameof(RefreshToken)),
                new CRequestParam("grant_type", "refresh_token"), new CRequestParam("refresh_token", oLogin.RefreshToken),
                new CRequestParam("client_id", m_oConfig.Infrastructure.SsoClientId));

            string strAccessToken = oTokens.GetValue("access_token", string.Empty);
            if (strAccessToken != string.Empty)
            {
                oLogin.AccessToken = strAccessToken;
                oLogin.RefreshToken = oTokens.GetValue("refresh_token", oLogin.RefreshToken);
                oLogin.SetExpiryDate(oTokens.GetValue("expires_in", 1000));
                m_oDataService.Save(oLogin);
            }
            return oLogin;
        }

        private static void ClearLogin(IDataService oDataService)
        {
            oDataService.DeleteAll<CLogin>();
        }
    }

    /// <summary>
    /// The login the app uses: it hands every call on to the web SSO login.
    /// </summary>
    public class CLoginProxyService : ILoginService
    {
        private readonly ILoginService m_oLoginService;

        public CLoginProxyService(IDataService oDataService, IConfiguration oConfig)
        {
            m_oLoginService = new CWebLiveNewsLoginService(oDataService, oConfig);
        }

        public void Login() => m_oLoginService.Login();

        public void Logout(IRestService oRestService, IDataService oDataService) => m_oLoginService.Logout(oRestService, oDataService);

        public void CheckSessionAlive(IRestService oRestService, IDataService oDataService) => m_oLoginService.CheckSessionAlive(oRestService, oDataService);

        public Task<CLogin> RefreshToken() => m_oLoginService.RefreshToken();
    }
}
