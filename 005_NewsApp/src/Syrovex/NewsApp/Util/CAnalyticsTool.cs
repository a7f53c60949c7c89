/*
 * Forwards a sign-out for the given login to the analytics service, and does nothing when
 * CNewsTool cannot supply one.
 */
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;


namespace Syrovex.NewsApp.Util
{
  public static class CAnalyticsTool
  {
    public static void SignOut (CLogin oLogin)
    {
      if (CNewsTool.GetService (out IAnalyticsService oAnalytics))
      {
        oAnalytics.SignOut (oLogin);
      }
    }
  }
}
