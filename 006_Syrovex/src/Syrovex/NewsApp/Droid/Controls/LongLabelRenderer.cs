/*
 * Lets a LongLabel with a custom line height show up to 5000 lines and sets its spacing as a
 * multiple of the font's line height.
 */
using Android.Content;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Controls;

namespace Syrovex.NewsApp.Droid.Controls
{
	public class LongLabelRenderer : LabelRenderer
	{
		public LongLabelRenderer(Context oContext) : base(oContext)
		{ 
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Label> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);

			// Set maximum lines and set line height
			if (Control != null)
			{
				LongLabel oLongLabel = oEventArgs.NewElement as LongLabel;
				// A LineHeight of 1 leaves the control unchanged; 1.5, for example, means no extra
				// spacing and a 150 percent line height.
				if (oLongLabel != null && oLongLabel.LineHeight != 1)
				{
					Control.SetMaxLines(5000);
					Control.SetLineSpacing(0, (float)oLongLabel.LineHeight);
				}
			}
		}
	}
}
