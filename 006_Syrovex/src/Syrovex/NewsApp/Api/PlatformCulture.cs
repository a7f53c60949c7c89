/*
 * Normalizes the culture string and splits it at its first dash into language and locale. A string
 * without a usable dash is taken whole as the language code.
 */
using System;

namespace Syrovex.NewsApp.Api
{
    /// <summary>
    /// A platform culture name such as "de-CH" split into its language ("de") and locale ("CH") codes.
    /// </summary>
    public class PlatformCulture
    {
        public PlatformCulture(string strPlatformCultureString)
        {
            if (string.IsNullOrEmpty(strPlatformCultureString))
            {
                throw new ArgumentException("Expected culture identifier", nameof(strPlatformCultureString));
            }

            // Accepts underscore forms as well, so "de_CH" gives the same result as "de-CH".
            PlatformString = strPlatformCultureString.Replace("_", "-");
            int nDashIndex = PlatformString.IndexOf("-", StringComparison.Ordinal);
            // Only the first dash splits, so "zh-Hant-TW" gives language "zh" and locale
            // "Hant-TW". A leading dash (index 0) falls to the else branch: "-CH" becomes the
            // language with an empty locale.
            if (nDashIndex > 0)
            {
                LanguageCode = PlatformString.Substring(0, nDashIndex);
                LocaleCode = PlatformString.Substring(nDashIndex + 1);
            }
            else
            {
                LanguageCode = PlatformString;
                LocaleCode = string.Empty;
            }
        }

        public string PlatformString { get; }
        public string LanguageCode { get; }
        public string LocaleCode { get; }

        public override string ToString() => PlatformString;
    }
}
