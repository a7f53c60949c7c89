/*
 * Subclasses ContentView without adding members, so it behaves exactly as a ContentView while
 * being a distinct type.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class NoTrackingContentView : ContentView
    {
        public NoTrackingContentView()
        {
        }
    }
}
