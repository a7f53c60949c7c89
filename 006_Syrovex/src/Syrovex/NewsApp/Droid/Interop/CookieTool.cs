/*
 * Manages the Android WebView cookie store. It clears the store on a background thread, lists the
 * cookies for the portal and SSO domains for debugging, and splits a Cookie request header into
 * java.net.HttpCookie objects. ClearAllCookies hands off to RemoveCookiesThread, which calls the
 * completion callback from that thread once removal and flush are done.
 */
#region Using Directives

using Android.Webkit;
using Syrovex.NewsApp.Droid.Util;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;

using Java.Net;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CCookieTool : ICookieTool
    {
        /// <summary>
        /// ClearAllCookies
        /// </summary>
        public void ClearAllCookies(Action fnOnClearFinished)
        {
            RemoveCookiesThread oCookieThread = new RemoveCookiesThread(fnOnClearFinished);
            oCookieThread.Start();
        }

        /// <summary>
        /// Get cookie (android does not have an API for retrieving all cookies)
        /// </summary>
        /// <param name="fnCookieDebugInfoCallback"></param>
        public void GetCookieDebugInfoAsync(Action<Dictionary<string, List<string>>> fnCookieDebugInfoCallback)
        {
            Dictionary<string, List<string>> oDictionary = new();
            // The first entry explains the listing, since only the two known domains can be
            // queried.
            oDictionary.Add("Android.Webkit.CookieManager", new List<string>() { "Android does not have an API for retrieving all cookies from the cookie store.", "We only query the cookies for Portal and SSO domain." });

            string strPortalCookies = CookieManager.Instance.GetCookie(CNewsApp.GetPortalDomain()) ?? string.Empty;
            if (!strPortalCookies.IsNullOrEmpty())
            {
                // Fragments are split on ';' without trimming, so 'a=1; b=2' gives 'a=1' and '
                // b=2'.
                oDictionary.Add(CNewsApp.GetPortalDomain(), strPortalCookies.Split(';').ToList());
            }

            string strSsoCookies = CookieManager.Instance.GetCookie(CNewsApp.GetSsoDomain()) ?? string.Empty;
            if (!strSsoCookies.IsNullOrEmpty())
            {
                oDictionary.Add(CNewsApp.GetSsoDomain(), strSsoCookies.Split(';').ToList());
            }

            // The callback runs before this method returns.
            fnCookieDebugInfoCallback?.Invoke(oDictionary);
        }

        public static List<HttpCookie> ParseCookieRequestHeaders(string strCookieHttpRequestHeader)
        {
            List<HttpCookie> oParseResult = new List<HttpCookie>();
            // A null header throws here. Each fragment is parsed on its own, and only the first
            // cookie of each parse is kept.
            string[] arrFragments = strCookieHttpRequestHeader.Split(';');
            foreach (string strCookieHttpRequestHeader_ in arrFragments)
            {
                try
                {
                    IList<HttpCookie> oCookies = HttpCookie.Parse(strCookieHttpRequestHeader_);
                    if (oCookies != null && oCookies.Count > 0)
                    {
                        oParseResult.Add(oCookies.First());
                    }
                }
                catch (Java.Lang.IllegalArgumentException oEx)
                {
                    // Malformed fragments are logged and skipped, so one bad cookie does not lose
                    // the rest.
                    CNewsTool.WriteLine(oEx.Message, methodName: "ParseCookieRequestHeaders");
                }
                catch (Java.Lang.NullPointerException oEx)
                {
                    CNewsTool.WriteLine(oEx.Message, methodName: "ParseCookieRequestHeaders");
                }
            }
            return oParseResult;
        }
    }

    /// <summary>
    /// RemoveCookiesThread
    /// </summary>
    class RemoveCookiesThread : Java.Lang.Thread
    {
        private Action m_fnAfterFinished;

        public RemoveCookiesThread(Action fnAfterFinished)
        {
            m_fnAfterFinished = fnAfterFinished;
        }

        public override void Run()
        {
            // This thread needs a looper because the removal callback is delivered through the
            // calling thread's looper.
            Android.OS.Looper.Prepare();
            CookieManager.Instance.RemoveAllCookies(new Syrovex.NewsApp.Droid.Util.CValueCallback(oValue =>
            {
                // Flush writes the emptied store to persistent storage before the caller is told
                // the clear has finished.
                CookieManager.Instance.Flush();
                m_fnAfterFinished?.Invoke();
            }));
            // Loop delivers the callback and keeps running afterwards, because nothing here quits
            // the looper, so the thread stays alive.
            Android.OS.Looper.Loop();
        }
    }
}
