using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// A date picker drawn in the app's colours by the platform renderer.
    /// </summary>
    public class CustomDatePicker : DatePicker
    {
    }
}
