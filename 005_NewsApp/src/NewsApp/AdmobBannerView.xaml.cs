/*
 * A Xamarin.Forms ContentView subclass that adds no content or behavior; its constructor sets
 * nothing, so the view stays empty.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class AdmobBannerView : ContentView
    {
        public AdmobBannerView()
        {
        }
    }
}
