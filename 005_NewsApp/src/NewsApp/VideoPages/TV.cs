using Xamarin.Forms;

namespace NewsApp.VideoPages
{
    /// <summary>
    /// Shows a channel's live TV page.
    /// </summary>
    public class TV : ContentPage
    {
        public TV(string url)
        {
            Content = new WebView { Source = url };
        }
    }
}
