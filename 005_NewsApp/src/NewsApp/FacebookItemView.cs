/*
 * Empty content view that lays nothing out yet.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class FacebookItemView : ContentView
    {
        public FacebookItemView()
        {

        }
    }
}
