using Android.Content;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.Droid.Controls;

namespace Syrovex.NewsApp.Droid.Controls
{
	/// <summary>
	/// Renderer for every Forms Slider. When custom control colours are enabled, it tints the
	/// native SeekBar's progress and thumb.
	/// </summary>
	public class ColoredSliderRenderer : SliderRenderer
	{
		/// <summary>
		/// Initializes the renderer.
		/// </summary>
		/// <param name="oContext">The context in which the view is rendered.</param>
		public ColoredSliderRenderer(Context oContext) : base(oContext)
		{
		}

		/// <summary>
		/// This method is executed when the element is changed (when element is instantiated for example)
		/// </summary>
		/// <param name="oEventArgs"></param>
		protected override void OnElementChanged(ElementChangedEventArgs<Slider> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);
			// Tints only on first attach, so a renderer that is handed a different element keeps
			// the filters it already applied.
			if (oEventArgs.OldElement == null && oEventArgs.NewElement != null)
			{
				if (AppConstants.UseAndroidControlCustomColor)
				{
					// Updates the progress bar if we're under Android
					if (Control != null && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.JellyBean)
					{
						if (Control != null)
						{
							Control.ProgressDrawable.SetColorFilter(Colors.SliderProgressColor.ToAndroid (), Android.Graphics.PorterDuff.Mode.SrcOver);
							// SrcAtop recolours only the thumb's opaque pixels, so its shape stays
							// intact.
							Control.Thumb.SetColorFilter(Colors.SliderThumbColor.ToAndroid (), Android.Graphics.PorterDuff.Mode.SrcAtop);
						}
					}
				}
			}
		}
	}
}
