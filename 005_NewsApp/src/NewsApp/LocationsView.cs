/*
 * Empty content view for the locations page that lays nothing out yet.
 */
using Xamarin.Forms;
using NewsApp.Navigation;
using Newtonsoft.Json;
using NewsApp.Helpers;

namespace NewsApp
{
    public class LocationsView : ContentView
    {
        public LocationsView()
        {
        }
    }
}
