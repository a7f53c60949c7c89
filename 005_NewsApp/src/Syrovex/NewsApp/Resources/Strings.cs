using System.Globalization;
using System.Resources;
using Syrovex.NewsApp.Resx;

namespace Syrovex.NewsApp.Resources
{
    /// <summary>
    /// The app's texts: AppResource (Resx/AppResource.resx) under the name the code uses, plus the
    /// keys its generated class lacks.
    /// </summary>
    public class Strings : AppResource
    {
        internal Strings()
        {
        }

        public static string Welcome => ResourceManager.GetString(nameof(Welcome), Culture);

        public static string WelcomeText => ResourceManager.GetString(nameof(WelcomeText), Culture);

        /// <summary>
        /// The text of a key, or null when the app has no such text.
        /// </summary>
        public static string GetString(string strKey) => ResourceManager.GetString(strKey, Culture);
    }
}
