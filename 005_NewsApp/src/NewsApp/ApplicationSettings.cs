/*
 * Static holder for display options that any part of the app can read. Init copies six of them
 * from a Settings object. ChatIsActive, ShowOnboarding, ShowTextToSpeechInArticle and Lang are not
 * touched by Init.
 */
namespace NewsApp
{
    public static class ApplicationSettings
    {
        public static AppTheme AppTheme { get; set; }

        public static HomeScreenType HomeScreenType { get; set; }

        public static RelatedPostsStyle RelatedPostsStyle { get; set; }

        public static int HideSharing { get; set; }

        public static int HideDate { get; set; }

		public static int UseFeatureImageOriginalSize { get; set; }

        public static bool ChatIsActive { get; set; }

        public static int ShowOnboarding { get; set; }

        public static int ShowTextToSpeechInArticle { get; set; }

        public static string Lang { get; set; }

        /// <summary>
        /// Until this runs, the values are type defaults (0, false, null). The settings argument
        /// must be non-null, or reading its first member throws.
        /// </summary>
        public static void Init( Settings settings )
		{
			HomeScreenType = settings.HomeScreenType;
			AppTheme = settings.Theme;
			RelatedPostsStyle = settings.RelatedPostsStyle;
            HideDate = settings.HideDate;
			HideSharing = settings.HideSharing;
			UseFeatureImageOriginalSize = settings.UseFeatureImageOriginalSize;
		}
    }
}
