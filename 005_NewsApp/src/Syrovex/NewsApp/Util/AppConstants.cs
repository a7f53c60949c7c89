namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// Fixed sizes, refresh periods (in minutes), names and cookie names of the app.
    /// </summary>
    public static class AppConstants
    {
        public const string TitleName = "Syrovex";
        public const string SQLiteDatabaseName = "NewsApp.db3";

        // Layout
        public const double ToolBarHeight = 50;
        public const double BottomBarHeight = 56;
        public const double ProgressBarHeight = 4;
        public const bool UseAndroidControlCustomColor = true;

        // Refresh periods in minutes
        public const int EPaperEditionsPeriodOfValidity = 60;
        public const int EPaperIssuePeriodOfValidity = 15;
        public const int AppBkgMaintenanceInterval = 1440;
        public const int LiveNewsLocalitiesPeriodOfValidity = 1440;
        public const int LiveNewsSectionsPeriodOfValidity = 1440;
        public const int LiveNewsTopicsPeriodOfValidity = 1440;

        // Cookies the web SSO login sets on the portal domain
        public const string WcmsSsoAccessTokenCookieName = "wcms_sso_access_token";
        public const string WcmsSsoAccessTokenExpiresInCookieName = "wcms_sso_expires_in";
        public const string WcmsSsoRefreshTokenCookieName = "wcms_sso_refresh_token";
        public const string WcmsSsoSessionGuidCookieName = "wcms_sso_session_guid";
    }

    public static class CControl
    {
        public static readonly Thickness MARGIN_FURTHER_PORTRAIT_LIST = new Thickness(10, 5, 10, 5);
    }
}
