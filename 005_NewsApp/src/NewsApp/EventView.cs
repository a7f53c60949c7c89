using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The event of an EventInformationViewModel; the platform renderer (EventRendererBase) draws it.
    /// </summary>
    public class EventView : ContentView
    {
    }
}
