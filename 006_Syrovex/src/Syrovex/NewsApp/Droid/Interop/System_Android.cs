#region Using Directives

using Android.App;
using Android.OS;
using AndroidX.Core.Content;

using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;

using Java.Util;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    public class System_Android : ISystem
    {
        /// <summary>
        /// SetLocale
        /// </summary>
        /// <param name="ci"></param>
        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// GetCurrentCultureInfo
        /// </summary>
        /// <returns></returns>
        public CultureInfo GetCurrentCultureInfo()
        {
            string strLanguage = "de";

            var androidLocale = Locale.Default;
            // Android locales print as "de_DE"; underscores become dashes to form a .NET culture
            // name such as "de-DE".
            strLanguage = AndroidToDotnetLanguage(androidLocale.ToString().Replace("_", "-"));
            CultureInfo oCultureInfo = null;

            try
            {
                // Unknown culture names throw here; the fallbacks try the bare language code and
                // then German.
                oCultureInfo = new CultureInfo(strLanguage);
            }
            catch (CultureNotFoundException)
            {
                try
                {
                    string fallback = ToDotnetFallbackLanguage(new Syrovex.NewsApp.Api.PlatformCulture(strLanguage));
                    oCultureInfo = new CultureInfo(fallback);
                }
                catch (CultureNotFoundException)
                {
                    // just use the official one
                    oCultureInfo = new CultureInfo("de");
                }
            }

            return oCultureInfo;
        }

        public async Task<bool> IsPushApproved()
        {
            // Delay(0) only makes the method awaitable; the check itself is synchronous.
            await Task.Delay(0);

            bool bIsApproved = false;

            // POST_NOTIFICATIONS is a runtime permission only from API 33; older versions grant it
            // at install, hence true.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                bIsApproved = ContextCompat.CheckSelfPermission(Application.Context, Android.Manifest.Permission.PostNotifications) == Android.Content.PM.Permission.Granted;
            }
            else
            {
                bIsApproved = true;
            }

            return bIsApproved;
        }

        /// <summary>
        /// Android does sometimes use non-standard language and regional codes.
        /// https://github.com/dotnet/maui/blob/d84e03ba30d7cc7e09f1234a1043b3b6f5dd7b0b/src/Essentials/src/LocaleExtensions.android.cs#L4
        /// </summary>
        /// <param name="strAndroidLanguage"></param>
        /// <returns></returns>
        private string AndroidToDotnetLanguage(string strAndroidLanguage)
        {
            var dotnetLanguage = strAndroidLanguage;

            switch (strAndroidLanguage)
            {
                // All Malay region variants fall back to the neutral "ms" culture.
                case "ms-BN":   //Malaysian (Brunei)
                case "ms-MY":   //Malaysian (Malaysia)
                case "ms-SG":   //Malaysian (Singapore)
                    dotnetLanguage = "ms";
                    break;
                case "in-ID":   // Language/Locale IDs (Indonesian) are wrongly mapped to obsolete language codes: id is the correct one. Xamarin is using "in"
                    dotnetLanguage = "id-ID";
                    break;
                // Swiss German has no .NET culture, so Swiss Standard German stands in.
                case "gsw-CH":  // Only "locale ID"(?) that has 4 chars - does not exist in .net and also does not have a mapping in the LanguageToLocale dictionary (no synonym)
                    dotnetLanguage = "de-CH";   // use german switzerland
                    break;
            }
            return dotnetLanguage;
        }

        private string ToDotnetFallbackLanguage(Syrovex.NewsApp.Api.PlatformCulture platCulture)
        {
            // Uses only the language part, e.g. "fr" from "fr-XX", when the full culture is
            // unknown.
            var dotnetLanguage = platCulture.LanguageCode; // use the first part of the identified current culture

            string netLanguage = platCulture.LanguageCode;
            switch (netLanguage)
            {
                case "gsw": // "Schwiizertüütsch" not supported .NET culture
                    dotnetLanguage = "de-CH"; // closest supported
                    break;
            }

            return dotnetLanguage;
        }
    }
}
