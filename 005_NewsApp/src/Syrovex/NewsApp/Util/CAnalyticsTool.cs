using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;

using MvvmNano;


namespace Syrovex.NewsApp.Util
{
  public static class CAnalyticsTool
  {
    /// <summary>
    /// Analytics sign-out is skipped without error when no analytics service is registered.
    /// </summary>
    public static void SignOut (CLogin oLogin)
    {
      IAnalyticsService oAnalytics = MvvmNanoIoC.Resolve<IAnalyticsService> ();
      if (oAnalytics != null)
      {
        oAnalytics.SignOut (oLogin);
      }
    }
  }
}
