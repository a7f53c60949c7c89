using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// A picker drawn in the app's colours by the platform renderer.
    /// </summary>
    public class CustomPicker : Picker
    {
    }
}
