/*
 * Styles the native Android time picker for the shared CustomTimePicker element: once the platform
 * control exists it gets a bold condensed typeface, the app's text colour and a text alignment
 * taken from the element's TextAligment property.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.CustomTimePicker), typeof(NewsApp.Droid.CustomTimePickerRenderer))]
namespace NewsApp.Droid
{
    public class CustomTimePickerRenderer : TimePickerRenderer
    {
        public CustomTimePickerRenderer()
        {

        }

        private CustomTimePicker customTimePicker {  // returns the forms element
            get { return Element as CustomTimePicker; } 
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TimePicker> e)
        {
            base.OnElementChanged(e);
            // Control is null until the native view has been created, so styling is skipped on
            // calls where it does not exist yet.
            if (Control != null)
            {
                Control.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                Control.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());

                // The as-cast yields null when Element is not a CustomTimePicker, which leaves the
                // control's alignment unchanged.
                if (customTimePicker != null)
                {
                    // Center centres the text and every other value maps to ViewStart.
                    if (customTimePicker.TextAligment == CustomTimePickerTextAligment.Center)
                    {
                        Control.TextAlignment = Android.Views.TextAlignment.Center;
                    }
                    else
                    {
                        Control.TextAlignment = Android.Views.TextAlignment.ViewStart;
                    }
                } 
            }
        }
    }
}
