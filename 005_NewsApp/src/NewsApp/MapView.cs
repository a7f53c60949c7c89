using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Map with the pin of a MapInformationViewModel; the platform renderer draws it.
    /// </summary>
    public class MapView : ContentView
    {
    }
}
