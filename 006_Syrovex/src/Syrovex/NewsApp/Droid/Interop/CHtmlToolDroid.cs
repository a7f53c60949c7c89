/*
 * Gives the base URL for HTML shown in web views, pointing at files bundled in the app's Android
 * assets folder.
 */
#region Using Directives

#endregion

using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CHtmlToolDroid : IHtmlTool
    {
        /// <summary>
        /// Base Url Android
        /// </summary>
        /// <returns></returns>
        public string GetBaseUrl()
        {
            return "file:///android_asset/";
        }
    }
}
