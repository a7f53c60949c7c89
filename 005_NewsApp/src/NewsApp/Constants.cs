/*
 * Shared string constants: the name of the login cookie and the names of app events for reloading,
 * clearing the cache, stopping video and showing the main page.
 */
namespace NewsApp
{
    public static class Constants
    {
        public const string UserAuthorityCookieKey = "wordpress_logged_in";
        public const string ReloadInformation = "ReloadInformation";
        public const string DeleteCacheAndReloadInformation = "DeleteCacheAndReloadInformation";
        public const string StopPlayVideoEvent = "StopPlayVideoEvent";
        public const string ShowMainPageEvent = "ShowMainPageEvent";
    }
}
