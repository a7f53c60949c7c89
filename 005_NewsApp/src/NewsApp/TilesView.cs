using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The tiles of a TilesInformationViewModel (or any screen with Tiles); the platform renderer draws them.
    /// </summary>
    public class TilesView : ContentView
    {
    }
}
