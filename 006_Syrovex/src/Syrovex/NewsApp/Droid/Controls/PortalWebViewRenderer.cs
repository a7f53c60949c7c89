/*
 * Hosts the portal web page for a MAUI PortalWebView in an Android WebView and turns page loads
 * into login, logout and history actions on the element. OnElementChanged creates the WebView once
 * and routes its page-start, page-finish and navigation callbacks here. It also registers reset,
 * refresh, back and script-injection actions on the element. After each page finishes, a
 * JavaScript helper is injected so page scripts can reach the jsBridge interface, the login
 * retransfer URL is refreshed, and the finished URL is checked against it and the logout URL.
 * m_bClearNavigation carries a history-clear request from a URI load to the next finished page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Interop;
using Syrovex.NewsApp.Droid.Util;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using WebView = Android.Webkit.WebView;
using HttpCookie = Java.Net.HttpCookie;

namespace Syrovex.NewsApp.Droid.Controls
{
    public class PortalWebViewRenderer : ViewRenderer<PortalWebView, WebView>
    {
        /// <summary>
        /// Defines invokeCSharpAction in the page so scripts can call the jsBridge interface
        /// registered in OnElementChanged; it is injected again after every finished load.
        /// </summary>
        private const string c_strJavaScriptFunction =
            "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";
        private const string c_strQuerySsoAuthResponseJavaScript =
            "const formToJSON = elements => [].reduce.call(elements, (data, element) => { " +
            "data[element.name] = element.value; return data;}, {}); formToJSON(document.forms[0].elements);";

        private Android.Content.Context m_oContext;
        private IConfiguration m_oConfiguration;

        /// <summary>
        /// Empty string when no native WebView exists yet.
        /// </summary>
        public string Url
        {
            get { return Control?.Url ?? string.Empty; }
        }

        /// <summary>
        /// Recomputed from Element.Uri by HttpUtility.DetectLoginRetransferUrl on each finished
        /// page. DetectAuthorizationResponse ignores it while it is shorter than two characters.
        /// </summary>
        private string m_strLoginRetransferUrl = string.Empty;

        /// <summary>
        /// Set when a new URI is loaded; the next finished page clears history once, so the back
        /// stack starts at that page.
        /// </summary>
        private bool m_bClearNavigation;

        public PortalWebViewRenderer(Context oContext) : base(oContext)
        {
            m_oContext = oContext;
            CNewsTool.GetService<IConfiguration>(out m_oConfiguration);
        }

        private void OnInjectRequest(object oSender, string strScript)
        {
            InjectJS(strScript);
        }

        /// <summary>
        /// History is cleared before the load and the flag is set so that it is cleared again once
        /// the new page finishes.
        /// </summary>
        private void Reset()
        {
            ClearHistory();
            Control.LoadUrl(Element.Uri);
            m_bClearNavigation = true;
        }

        private void ClearHistory()
        {
            Control?.ClearHistory();
        }

        /// <summary>
        /// A blank page has nothing to reload, so a reset message is sent instead. Otherwise the
        /// page reloads and history is cleared.
        /// </summary>
        private void Refresh()
        {
            if ((Control?.Url ?? "").Equals("about:blank"))
            {
                CNewsTool.SendMessage(new CResetWebViewUrlMessage());
                return;
            }
            Control?.Reload();
            Control?.ClearHistory();
        }

        private bool CanGoBack()
        {
            return Control?.CanGoBack() ?? false;
        }

        private void GoBack()
        {
            Control?.GoBack();
        }

        /// <summary>
        /// Loading a "javascript:" URL runs the script in the current page; failures are only
        /// logged.
        /// </summary>
        private void InjectJS(string strScript)
        {
            if (Control != null)
            {
                try
                {
                    var strScriptWithJsPrefix = "javascript:" + strScript;
                    Control.LoadUrl(strScriptWithJsPrefix);
                }
                catch (System.Exception oException)
                {
                    System.Console.WriteLine(oException.Message);
                }
            }
        }

        private void OnPageLoadStarted(string strUrl)
        {
            if (Element == null)
                return;
            Element.OnLoadStarted(strUrl);
        }

        /// <summary>
        /// The order matters: the bridge function is injected first, then the retransfer URL is
        /// refreshed before the login and logout checks use it, and the element is notified last.
        /// </summary>
        private void OnPageLoadFinished(string strUrl)
        {
            if (Element == null)
                return;

            InjectJS(c_strJavaScriptFunction);
            var strLoginRetransferReplacementText = string.Empty;
            HttpUtility.DetectLoginRetransferUrl(
                Element.Uri,
                ref m_strLoginRetransferUrl,
                ref strLoginRetransferReplacementText);

            DetectAuthorizationResponse(strUrl);
            DetectLogout(strUrl);

            if (m_bClearNavigation)
            {
                m_bClearNavigation = false;
                ClearHistory();
            }
            
            Element.OnLoadFinished(strUrl);
        }

        private void OnNavigationStarted()
        {
            Element?.OnNavigationStarted();
        }

        /// <summary>
        /// EvaluateJavascript returns the JSON as a quoted, escaped JavaScript string. The callback
        /// strips the outer quotes and unescapes inner ones, so "{\"a\":1}" becomes {"a":1}. An
        /// empty result throws at strJson[0] and is logged.
        /// </summary>
        private void MeasureWebViewJSPerformanceTiming(string strUrl)
        {
            try
            {
                Control.EvaluateJavascript(
                    "JSON.stringify(window.performance.timing)",
                    new CValueCallback(result =>
                    {
                        try
                        {
                            var strJson = result.JavaCast<Java.Lang.String>().ToString();
                            var strProcessedJson = strJson;
                            if (strJson[0].Equals('\"'))
                            {
                                strProcessedJson = strProcessedJson.Remove(0, 1);
                            }
                            if (strJson[strJson.Length - 1].Equals('\"'))
                            {
                                strProcessedJson = strProcessedJson.Remove(strProcessedJson.Length - 1, 1);
                            }
                            Element?.OnJSPerformanceTimingEvaluated(strUrl, strProcessedJson.Replace("\\\"", "\""));
                        }
                        catch (Exception oException)
                        {
                            CNewsTool.WriteLine(oException.Message);
                        }
                    }));
            }
            catch (Exception oException)
            {
                CNewsTool.WriteLine(oException.Message);
            }
        }

        /// <summary>
        /// Matches the finished URL against the retransfer URL ignoring case. It then reads the
        /// portal domain's cookies and passes access_token, expires_in, refresh_token and
        /// session_guid to LoginCommand. Each key is always present, and a missing cookie gives an
        /// empty value.
        /// </summary>
        private void DetectAuthorizationResponse(string strUrl)
        {
            if (m_strLoginRetransferUrl.Length > 1 && strUrl.ToLower().Contains(m_strLoginRetransferUrl.ToLower()))
            {
                CNewsTool.WriteLine("AUTHORIZATION RESPONSE for " + m_strLoginRetransferUrl + " detected");
                Element?.OnLoginStarted();

                var strRequestCookies = Android.Webkit.CookieManager.Instance.GetCookie(CNewsApp.GetPortalDomain());
                strRequestCookies ??= string.Empty;
                if (strRequestCookies.IsNullOrEmpty())
                {
                    CNewsTool.WriteLine($"No cookies found for domain '{CNewsApp.GetPortalDomain()}'. " +
                        $"Request url: '{strUrl}' " +
                        "Login may fail due to missing authorization response cookies.");
                }
                var oCookies = CCookieTool.ParseCookieRequestHeaders(strRequestCookies);

                var oCookiesDictionary = new Dictionary<string, string>();

                var oAccessTokenCookie = oCookies.FirstOrDefault((HttpCookie oCookie) =>
                {
                    return oCookie.Name.Equals(AppConstants.WcmsSsoAccessTokenCookieName);
                });
                oCookiesDictionary.Add("access_token", oAccessTokenCookie?.Value ?? string.Empty);

                var oAccessTokenExpiresInCookie = oCookies.FirstOrDefault((HttpCookie oCookie) =>
                {
                    return oCookie.Name.Equals(AppConstants.WcmsSsoAccessTokenExpiresInCookieName);
                });
                oCookiesDictionary.Add("expires_in", oAccessTokenExpiresInCookie?.Value ?? string.Empty );

                var oRefreshTokenCookie = oCookies.FirstOrDefault((HttpCookie oCookie) =>
                {
                    return oCookie.Name.Equals(AppConstants.WcmsSsoRefreshTokenCookieName);
                });
                oCookiesDictionary.Add("refresh_token", oRefreshTokenCookie?.Value ?? string.Empty);
                
                var oSessionGuidCookie = oCookies.FirstOrDefault((HttpCookie oCookie) =>
                {
                    return oCookie.Name.Equals(AppConstants.WcmsSsoSessionGuidCookieName);
                });
                oCookiesDictionary.Add("session_guid", oSessionGuidCookie?.Value ?? string.Empty);

                Element?.LoginCommand?.Execute(oCookiesDictionary);
            }
        }

        /// <summary>
        /// Case-insensitive substring match against the logout URL triggers LogoutCommand.
        /// </summary>
        private void DetectLogout(string strUrl)
        {
            if (strUrl.ToLower().Contains(CNewsApp.GetLogoutUrl().ToLower()))
            {
                Element?.LogoutCommand?.Execute(null);
            }
        }

        /// <summary>
        /// The WebView is built once, with JavaScript on, zoom controls from configuration (off
        /// when there is none) and a user agent suffix for tablet or phone. On a change of element,
        /// the old element loses the bridge and is cleaned up, and the new one gets a bridge and
        /// loads its URI.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<PortalWebView> oEA)
        {
            base.OnElementChanged(oEA);
            if (Control == null)
            {
                var oWebView = new WebView(m_oContext);
                oWebView.Settings.JavaScriptEnabled = true;
                oWebView.Settings.BuiltInZoomControls = m_oConfiguration?.AppLayout.AllowZoomInWebView ?? false;
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    oWebView.Settings.UserAgentString += CAppTool.c_strUserAgentTablet;
                }
                else
                {
                    oWebView.Settings.UserAgentString += CAppTool.c_strUserAgentPhone;
                }

                oWebView.SetWebViewClient(new NewsAppWebViewClient(
                    OnPageLoadStarted,
                    OnPageLoadFinished,
                    OnNavigationStarted,
                    Context));
                SetNativeControl(oWebView);

                Element.JavaScriptLoadRequested = OnInjectRequest;
                Element.RegisterResetAction(Reset);
                Element.RegisterRefreshAction(Refresh);
                Element.RegisterSyncCookiesAndRefreshAction(Refresh);
                Element.RegisterCanGoBackFunc(CanGoBack);
                Element.RegisterGoBackAction(GoBack);
            }
            if (oEA.OldElement != null)
            {
                Control.RemoveJavascriptInterface("jsBridge");
                oEA.OldElement.Cleanup();
            }
            if (oEA.NewElement != null)
            {
                Control.AddJavascriptInterface(new JSPortalBridge(this), "jsBridge");
                Control.LoadUrl(Element.Uri);
            }
        }

        protected override void OnElementPropertyChanged(object oSender, PropertyChangedEventArgs oEA)
        {
            base.OnElementPropertyChanged(oSender, oEA);
            // Only a property named "Uri" triggers a load, and the flag makes the next finished
            // page clear history.
            if (oEA.PropertyName.Equals("Uri"))
            {
                Control.LoadUrl(Element.Uri);
                m_bClearNavigation = true;
            }
        }

        /// <summary>
        /// Passes HTML to the element together with the current URL, or an empty string when there
        /// is no WebView; JSPortalBridge is constructed with this renderer.
        /// </summary>
        public void TransferHtml(string strHtml)
        {
            Element?.TransferHtml(Url, strHtml);
        }
    }
}
