using System;

namespace Syrovex.NewsApp.Util
{
    public static class HttpUtility
    {
        private const string c_strRetransferParameter = "retransferUrl=";

        /// <summary>
        /// Reads the login retransfer URL from a login URL's "retransferUrl" parameter (as AddRetransferUrl writes it).
        /// strReplacementText gets the parameter as it stands in the URL. Without the parameter both stay as they are.
        /// </summary>
        public static void DetectLoginRetransferUrl(string strUrl, ref string strRetransferUrl, ref string strReplacementText)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                return;
            }

            int nIndex = strUrl.IndexOf(c_strRetransferParameter, StringComparison.OrdinalIgnoreCase);
            if (nIndex < 0 || (nIndex > 0 && strUrl[nIndex - 1] != '?' && strUrl[nIndex - 1] != '&'))
            {
                return;
            }

            int nEnd = strUrl.IndexOf('&', nIndex);
            strReplacementText = nEnd < 0 ? strUrl.Substring(nIndex) : strUrl.Substring(nIndex, nEnd - nIndex);
            strRetransferUrl = Uri.UnescapeDataString(strReplacementText.Substring(c_strRetransferParameter.Length));
        }
    }
}
