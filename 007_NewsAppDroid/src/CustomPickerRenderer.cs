/*
 * Android renderer for CustomPicker that gives the native picker field a bold condensed typeface
 * and the app's text color.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.CustomPicker), typeof(NewsApp.Droid.CustomPickerRenderer))]
namespace NewsApp.Droid
{
    public class CustomPickerRenderer : PickerRenderer
    {
        public CustomPickerRenderer()
        {
        }

        CustomPicker customPicker
        {
            get { return Element as CustomPicker; }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            // Styling is skipped until the native control exists and the element really is a
            // CustomPicker.
            if (Control != null && customPicker != null)
            {
                Control.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                Control.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());
            }
        }
    }
}
