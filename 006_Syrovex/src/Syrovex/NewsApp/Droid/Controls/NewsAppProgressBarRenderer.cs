/*
 * Colours the native progress bar with the app's progress colour and stretches it vertically on
 * every element change.
 */
using Android.Content;
using Android.Content.Res;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Droid.Controls
{
    class NewsAppProgressBarRenderer : ProgressBarRenderer
    {
		public NewsAppProgressBarRenderer(Context oContext) : base(oContext)
		{ 
		}

		protected override void OnElementChanged(ElementChangedEventArgs<ProgressBar> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);
			Control.ProgressTintList = ColorStateList.ValueOf(Colors.ProgressBarColor.ToAndroid());
			// ScaleY scales the drawn bar, not its layout height, so a value of 2 draws it twice
			// as tall around its pivot.
			Control.ScaleY = (float)AppConstants.ProgressBarHeight;
		}
	}
}
