using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Syrovex.NewsApp.Util
{
    public static class CExtensions
    {
        /// <summary>
        /// Runs a task without awaiting it; its exception is written to the log.
        /// </summary>
        public static void LogExceptions(this Task oTask)
        {
            oTask?.ContinueWith(oFaulted => CNewsTool.WriteLine(oFaulted.Exception?.ToString(), false, nameof(LogExceptions)),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        public static bool IsNullOrEmpty(this string strValue) => string.IsNullOrEmpty(strValue);

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> oItems) => oItems == null || !oItems.Any();

        /// <summary>
        /// "1,2,3" as the value list of an SQL filter.
        /// </summary>
        public static List<object> ToSqlObjectList(this string strValueList)
        {
            return (strValueList ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Cast<object>().ToList();
        }

        /// <summary>
        /// A new list without the item.
        /// </summary>
        public static List<T> RemoveItem<T>(this List<T> oList, T oItem)
        {
            List<T> oResult = new List<T>(oList);
            oResult.Remove(oItem);
            return oResult;
        }

        public static void ForEach<T>(this List<T> oList, Action<T, int> fnAction)
        {
            for (int nIndex = 0; nIndex < oList.Count; nIndex++)
                fnAction(oList[nIndex], nIndex);
        }

        /// <summary>
        /// The value of a key converted to the default's type; the default when the key is missing
        /// or its value does not convert.
        /// </summary>
        public static T GetValue<T>(this Dictionary<string, string> oDictionary, string strKey, T oDefault)
        {
            if (oDictionary == null || !oDictionary.TryGetValue(strKey, out string strValue) || strValue == null)
                return oDefault;
            try
            {
                return (T)Convert.ChangeType(strValue, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return oDefault;
            }
        }

        /// <summary>
        /// The URL with https or http as its scheme; a URL without one gets it.
        /// </summary>
        public static string SetScheme(this string strUrl, bool bHttps)
        {
            string strScheme = bHttps ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
            int nSchemeEnd = (strUrl ?? string.Empty).IndexOf("://", StringComparison.Ordinal);
            string strRest = nSchemeEnd >= 0 ? strUrl.Substring(nSchemeEnd + 3) : strUrl ?? string.Empty;
            return $"{strScheme}://{strRest}";
        }

        /// <summary>
        /// The login URL with the address the SSO server returns to after the login.
        /// </summary>
        public static string AddRetransferUrl(this string strUrl, string strRetransferUrl)
        {
            if (string.IsNullOrEmpty(strRetransferUrl))
                return strUrl;
            string strSeparator = strUrl.Contains('?') ? "&" : "?";
            return $"{strUrl}{strSeparator}retransferUrl={Uri.EscapeDataString(strRetransferUrl)}";
        }

        public static object[] ToObjectArray(this Values.StopAnimationsCallback fnCallback) => new object[] { fnCallback };

        /// <summary>
        /// Whether a host is one of the domains or a subdomain of one.
        /// </summary>
        public static bool BelongsToDomain(this string strHost, IEnumerable<string> oDomains)
        {
            return !string.IsNullOrEmpty(strHost) && oDomains.Where(strDomain => !string.IsNullOrEmpty(strDomain))
                .Any(strDomain => strHost.Equals(strDomain, StringComparison.OrdinalIgnoreCase) || strHost.EndsWith("." + strDomain, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An image bundled with the app (resource:// URI) rather than a file or web address.
        /// </summary>
        public static bool IsLocalResourceImage(string strUri) => strUri?.StartsWith("resource://", StringComparison.OrdinalIgnoreCase) == true;

        /// <summary>
        /// Animates a colour from one to the other, handing each step to the callback.
        /// </summary>
        public static Task<bool> ColorTo(this VisualElement oElement, Color oFromColor, Color oToColor, Action<Color> fnCallback, uint nLength = 250, Easing oEasing = null)
        {
            Func<double, Color> fnTransform = dT => Color.FromRgba(
                oFromColor.Red + dT * (oToColor.Red - oFromColor.Red),
                oFromColor.Green + dT * (oToColor.Green - oFromColor.Green),
                oFromColor.Blue + dT * (oToColor.Blue - oFromColor.Blue),
                oFromColor.Alpha + dT * (oToColor.Alpha - oFromColor.Alpha));

            TaskCompletionSource<bool> oTaskCompletion = new TaskCompletionSource<bool>();
            new Animation(dT => fnCallback(fnTransform(dT)), 0, 1).Commit(oElement, nameof(ColorTo), 16, nLength, oEasing,
                (dValue, bCancelled) => oTaskCompletion.SetResult(bCancelled));
            return oTaskCompletion.Task;
        }
    }
}
