/*
 * Gives Android switches custom colours when AppConstants.UseAndroidControlCustomColor is on and
 * the control exists. On element change it colours the track for the current checked state,
 * colours the thumb and subscribes to CheckedChange. Each later toggle then goes through
 * OnCheckedChange, which pushes the new state back to the shared Switch and recolours the track.
 * Dispose removes that handler again.
 */
using Android.Content;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.Droid.Controls;
using System.Diagnostics;
using Switch = Microsoft.Maui.Controls.Switch;

namespace Syrovex.NewsApp.Droid.Controls
{
    public class ColoredSwitchRenderer : SwitchRenderer
    {
		/// <summary>
		/// These three colours are converted once, when the renderer is built, so later changes to
		/// the shared Colors values do not reach an existing renderer.
		/// </summary>
		private Android.Graphics.Color m_oTrueColor = Colors.SwitchTrueColor.ToAndroid ();
		private Android.Graphics.Color m_oFalseColor = Colors.SwitchFalseColor.ToAndroid ();
		private Android.Graphics.Color m_oThumbColor = Colors.SwitchThumbColor.ToAndroid ();

        /// <summary>
		/// Initializes the renderer.
		/// </summary>
		/// <param name="oContext">The context in which the view is rendered.</param>
		public ColoredSwitchRenderer(Context oContext) : base(oContext)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Switch> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);

			if (AppConstants.UseAndroidControlCustomColor)
			{
				if (Control != null && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.JellyBean)
				{
					// The starting track colour must match the state the control already has,
					// because OnCheckedChange only runs after a toggle.
					if (Control.Checked)
					{
						Control.TrackDrawable?.SetColorFilter(m_oTrueColor, Android.Graphics.PorterDuff.Mode.SrcOver);
					}
					else
					{
						Control.TrackDrawable?.SetColorFilter(m_oFalseColor, Android.Graphics.PorterDuff.Mode.SrcOver);
					}
					// SrcAtop keeps the thumb drawable's own alpha, so only its visible shape is
					// tinted.
					Control.ThumbDrawable?.SetColorFilter(m_oThumbColor, Android.Graphics.PorterDuff.Mode.SrcAtop);
					// This subscription happens only when custom colours apply; Dispose removes
					// the handler before the base class releases the control.
					Control.CheckedChange += OnCheckedChange;
				}
			}
		}

		private void OnCheckedChange(object oSender, Android.Widget.CompoundButton.CheckedChangeEventArgs oEventArgs)
        {
			// The native toggle is copied to IsToggled first, so bindings see the new state before
			// the track is recoloured.
			Element.IsToggled = Control.Checked;
			if (oEventArgs.IsChecked)
			{
				Control.TrackDrawable?.SetColorFilter(m_oTrueColor, Android.Graphics.PorterDuff.Mode.SrcOver);
			}
			else
			{
				Control.TrackDrawable?.SetColorFilter(m_oFalseColor, Android.Graphics.PorterDuff.Mode.SrcOver);
			}
		}
		protected override void Dispose(bool bDisposing)
		{ 
			if (Control != null)
				Control.CheckedChange -= OnCheckedChange;
			base.Dispose(bDisposing);
		}
	}
}
