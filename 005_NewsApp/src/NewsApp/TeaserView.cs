using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The teaser carousel bound to a TeaserViewModel; the platform renderer draws it.
    /// </summary>
    public class TeaserView : ContentView
    {
    }
}
