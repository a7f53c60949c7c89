/*
 * Shrinks the picker's native edit text to a quarter of its current size on element changes.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Syrovex.NewsApp.Droid.Controls;

namespace Syrovex.NewsApp.Droid.Controls
{
	// http://developer.xamarin.com/recipes/android/controls/picker/change_the_textsize_of_a_picker/
	public class CustomPickerRenderer : PickerRenderer
	{
		public CustomPickerRenderer(Context oContext) : base(oContext)
		{ 
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Picker> oArgs)
		{
			base.OnElementChanged(oArgs);

			if (oArgs.OldElement != null || oArgs.NewElement != null)
			{
				EditText control = base.Control;
				// The getter returns pixels while the setter takes scaled pixels, so a reported 64
				// is set to 16, which is also scaled by the screen's text density.
				control.TextSize = (control.TextSize / 4.0f);
			}
		}
	}
}
