/*
 * Android renderer for CustomDatePicker that gives the native date field a bold condensed typeface
 * and the app's text color.
 */
using Android.Runtime;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NewsApp;
using NewsApp.Droid;
using ADatePicker = Android.Widget.DatePicker;

[assembly: ExportRenderer(typeof(CustomDatePicker), typeof(CustomDatePickerRenderer))]
namespace NewsApp.Droid
{
    public class CustomDatePickerRenderer : DatePickerRenderer
    {
        public CustomDatePickerRenderer()
        {
        }

        CustomDatePicker customDatePicker
        {
            get { return (CustomDatePicker)Element; }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            // Control is null until the base renderer creates the native view, so styling waits
            // for it.
            if (Control != null)
            {
                Control.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                Control.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());
            }
        }
    }
}
