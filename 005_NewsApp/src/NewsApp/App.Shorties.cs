using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The members of App that the Shorties pages and their Android half use.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Code of the reader's language ("en", "hi", "te", "ta", "ma", "ba", "mt", "od", "ka",
        /// "gu"), set by languagePage and kept by ILanguageService.
        /// </summary>
        public static string lan;

        /// <summary>
        /// Hands a log text and its detail to the app's logger.
        /// </summary>
        public static void PostLog(string log, string detail)
        {
            LogFactory.Create(typeof(App)).Warning(log + " " + detail);
        }
    }
}
