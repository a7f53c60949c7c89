/*
 * Reports whether the device has an active network that is connected, as the system connectivity
 * manager sees it. Having no active network counts as offline.
 */
using Android.Net;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidReachabilityService))]
namespace NewsApp.Droid
{
    public class AndroidReachabilityService : IReachabilityService
    {
        public AndroidReachabilityService()
        {
        }

        public bool IsInternetConnectionAvailable
        {
            get
            {
                // The connectivity manager is obtained by its system service name.
                var cm = (ConnectivityManager)Forms.Context.GetSystemService("connectivity");
                var ni = cm.ActiveNetworkInfo;

                if (ni != null && ni.IsConnected)
                    return true;
                return false;
            }
        }
    }
}
