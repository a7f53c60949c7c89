using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The result tiles of a SearchInformationViewModel; the platform renderer draws them.
    /// </summary>
    public class SearchTilesView : ContentView
    {
    }
}
