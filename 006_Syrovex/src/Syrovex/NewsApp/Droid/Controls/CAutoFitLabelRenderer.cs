/*
 * Makes Android labels fit their text to the view with the platform's uniform auto-size, but only
 * on Android 8.0 (API 26) and later; older devices keep the label's fixed text size.
 */
using Android.Widget;
using Android.Content;
using Android.OS;

using Syrovex.NewsApp.Droid.Controls;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

using Device = Microsoft.Maui.Controls.Device;

namespace Syrovex.NewsApp.Droid.Controls
{
    /// <summary>
    /// CAutoFitLabelRenderer
    /// </summary>
    public class CAutoFitLabelRenderer : LabelRenderer
    {
        public CAutoFitLabelRenderer(Context oContext) : base(oContext)
        { }

        /// <summary>
        /// OnElementChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            // Runs first because the base call sets up the native TextView that Control refers to
            // below.
            base.OnElementChanged(e);

            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                return;

            Control.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.Uniform);
            // Sizes range from the Micro to the Medium named label size, truncated to whole
            // numbers, in steps of 1; the final 1 is Android's unit code for dip.
            Control.SetAutoSizeTextTypeUniformWithConfiguration((int)Device.GetNamedSize(NamedSize.Micro, typeof(Label)), (int)Device.GetNamedSize(NamedSize.Medium, typeof(Label)), 1, 1);
        }
    }
}
