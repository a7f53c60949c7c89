/*
 * Holds the user-agent suffixes for phone and tablet; each one starts with a space.
 */
namespace Syrovex.NewsApp.Droid.Util
{
    public static class CAppTool
    {
        public static string c_strUserAgentPhone = " Android Mobile NewsApp";
        public static string c_strUserAgentTablet = " Android NewsApp";
    }
}
