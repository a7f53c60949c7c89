/*
 * Runs a browser-based single sign-on login. Login checks connectivity, builds the login page URL
 * from stored configuration, clears cookies and then opens a web login view with
 * OnAuthDataReceived as its callback. When that callback receives token data, the handler fetches
 * user details with the bearer token, stores tokens and user fields in the login record, and sends
 * a success or failure message. Logout clears cookies before running the base logout, and errors
 * are logged rather than thrown.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Syrovex.NewsApp.Services
{
  public class CWebLiveNewsLoginService: CLoginService
  {
    public CWebLiveNewsLoginService(IDataService oDataService, IConfiguration oConfig): base(oDataService, oConfig)
    {
    }

    public override void Login()
    {
      try
      {
        if (!CNewsTool.IsOnline())
        {
          CNewsTool.SendMessage(new CDisplayAlertMessage(Strings.Login, Strings.LoginNoInternet, Strings.OK));
          return;
        }

        CNewsAppConfiguration oConfiguration = m_oDataService.LoadFirst<CNewsAppConfiguration>();

        // The scheme follows the UseHttpsForWebSso setting, and the stored SsoRetransferUrl is
        // added to the URL.
        string strWebLoginUrl = CNewsApp.GetLoginModuleUrl()
          .SetScheme(m_oConfig.Infrastructure.UseHttpsForWebSso)
          .AddRetransferUrl(oConfiguration.SsoRetransferUrl);

        CWebLiveNewsLoginViewModelData oViewModelData = new CWebLiveNewsLoginViewModelData(strWebLoginUrl, OnAuthDataReceived);
        
        ICookieTool? oCookieTool = DependencyService.Get<ICookieTool>();
        // The view is pushed inside the callback, so it opens only after cookies are cleared. If
        // no ICookieTool is registered, the null-conditional skips the call and no login view
        // opens.
        oCookieTool?.ClearAllCookies(() =>
        {
          CNewsApp.PushViewToStack(typeof(CWebLiveNewsLoginViewModel), oViewModelData, PageAnimation.SlideIn, true, ClearStack.None);
        });        
      }
      catch (Exception e)
      {
        CNewsTool.WriteLine(e.ToString(), false, "Login");
        CNewsTool.SendMessage(new CDisplayAlertMessage(Strings.Login, e.Message, Strings.OK));
      }
    }

    public override void Logout(IRestService oRestService, IDataService oDataService)
    {
      try
      {
        ICookieTool? oCookieTool = DependencyService.Get<ICookieTool>();
        oCookieTool?.ClearAllCookies(null);
      }
      catch (Exception e)
      {
        CNewsTool.WriteLine(e.ToString(), false, "Logout");
      }
      finally
      {
        // Runs in finally, so the base logout happens even when clearing cookies throws.
        base.Logout(oRestService, oDataService);
      }
    }

    public static void OnAuthDataReceived(Dictionary<string, string> oAuthData)
    {
      // The synchronous callback starts the async handler without awaiting it and passes the task
      // to CExtensions.LogExceptions.
      CExtensions.LogExceptions(OnAuthDataReceivedAsync(oAuthData));
    }

    public static async Task OnAuthDataReceivedAsync(Dictionary<string, string> oAuthData)
    {
      try
      {
        // Without a data service the received tokens are dropped and no message is sent.
        if (!CNewsTool.GetService<IDataService>(out IDataService? oDataService))
        {
          return;
        }

        CNewsAppConfiguration oConfiguration = oDataService.LoadFirst<CNewsAppConfiguration>();

        string strAccessToken = oAuthData.GetValue("access_token", string.Empty);
        string strRefreshToken = oAuthData.GetValue("refresh_token", string.Empty);
        // A missing expires_in falls back to 1000 seconds.
        int nExpiresInSeconds = oAuthData.GetValue("expires_in", 1000);
        string strSessionGuid = oAuthData.GetValue("session_guid", string.Empty);

        // Success needs a non-empty access token and no "error" key. A response with a token and
        // an "error" key still counts as a failure.
        if (strAccessToken != string.Empty && !oAuthData.ContainsKey("error"))
        {
          string strUserName = string.Empty;
          string strFirstName = string.Empty;
          string strLastName = string.Empty;
          string strUserGuid = string.Empty;

          using (HttpClient oHttpClient = new HttpClient())
          {
            oHttpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", strAccessToken);

            HttpResponseMessage response = await oHttpClient.GetAsync(oConfiguration.SsoUserInfoUrl);
            // A failed user-info request leaves the name and GUID fields empty, but the tokens are
            // still stored below.
            if (response.IsSuccessStatusCode)
            {
              string responseBody = await response.Content.ReadAsStringAsync();
              CUserInfo? oUser = JsonConvert.DeserializeObject<CUserInfo>(responseBody);

              strUserName = oUser.preferred_username ?? string.Empty;
              strFirstName = oUser.given_name ?? string.Empty;
              strLastName = oUser.family_name ?? string.Empty;
              strUserGuid = oUser.sub ?? string.Empty;
            }
          }

          // IdToken is reset to empty on every login, and the expiry date is derived from
          // nExpiresInSeconds.
          CDataTool.UpdateOnlyModel<CLogin>(
            (oLogin) =>
            {
              oLogin.AccessToken = strAccessToken;
              oLogin.RefreshToken = strRefreshToken;
              oLogin.IdToken = string.Empty;
              oLogin.SetExpiryDate(nExpiresInSeconds);
              oLogin.SessionGuid = strSessionGuid;

              oLogin.UserName = strUserName;
              oLogin.FirstName = strFirstName;
              oLogin.LastName = strLastName;
              oLogin.UserGuid = strUserGuid;
            });

          CNewsTool.SendMessage(new CLoginSucceededMessage(strAccessToken, string.Empty));

          if (CNewsTool.GetService<IAnalyticsService>(out IAnalyticsService? oAnalyticsService))
          {
            CLogin oLogin = oDataService.LoadFirst<CLogin>();
          }
        }
        else
        {
          CNewsTool.SendMessage(new CLoginFailedMessage("not authenticated"));
        }
      }
      catch(Exception ex)
      {
        // An exception here is only logged, so no success or failure message is sent.
        CNewsTool.WriteLine(ex.ToString(), false, "OnAuthDataReceivedAsync");
      }
    }
  }
}
