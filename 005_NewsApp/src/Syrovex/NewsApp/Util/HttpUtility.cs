using System;
using System.Linq;

namespace Syrovex.NewsApp.Util
{
    public static class HttpUtility
    {
        private const string c_strRetransferUrlKey = "retransferUrl";

        /// <summary>
        /// The address the SSO login returns to, as AddRetransferUrl put it into the login URL's
        /// query: the decoded address and the query part that carries it ("retransferUrl=...").
        /// A URL without one leaves both as they are.
        /// </summary>
        public static void DetectLoginRetransferUrl(string strUri, ref string strRetransferUrl, ref string strReplacementText)
        {
            int nQuery = (strUri ?? string.Empty).IndexOf('?');
            if (nQuery < 0)
                return;
            string strPart = strUri.Substring(nQuery + 1).Split('&')
                .FirstOrDefault(strParam => strParam.StartsWith(c_strRetransferUrlKey + "=", StringComparison.OrdinalIgnoreCase));
            if (strPart == null)
                return;
            strRetransferUrl = Uri.UnescapeDataString(strPart.Substring(c_strRetransferUrlKey.Length + 1));
            strReplacementText = strPart;
        }
    }
}
