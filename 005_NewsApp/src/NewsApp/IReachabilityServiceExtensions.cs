/*
 * Returns the connectivity flag. When offline, it also queues an alert over the current main page
 * on the UI thread, without waiting for the alert.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public static class IReachabilityServiceExtensions
    {
        public static bool CheckAndWarn( this IReachabilityService reachabilityService )
        {
            var result = reachabilityService.IsInternetConnectionAvailable;
            if( !result )
            {
                Device.BeginInvokeOnMainThread(() => Application.Current.MainPage.DisplayAlert("Tip", "Recent content could not be accessed. Please connect your device to the internet and try again.", "OK"));
            }
            return result;
        }
    }
}
