/*
 * Label renderer that switches a label's typeface to the FIIconFont.ttf asset only when the text
 * is a single character. That character must be at or above U+E000, the start of the Unicode
 * Private Use Area, or be a single space. Any other text keeps the default font, and exceptions
 * are logged instead of thrown.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

using Syrovex.NewsApp.Util;



namespace Syrovex.NewsApp.Droid.Util
{
    public class FIIconFontRenderer : LabelRenderer
    {
        public FIIconFontRenderer(Context oContext) : base(oContext) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> oEventArgs)
        {
            try
            {
                base.OnElementChanged(oEventArgs);
                if (this.Control == null)
                {
                    return;
                }

                TextView oValueLabel = this.Control;
                if (oValueLabel != null)
                {
                    string strText = oValueLabel.Text;
                    if ((strText.Length > 1) || (strText.Length == 0) || ((strText[0] < 0xE000) && (strText[0] != 0x20)))
                    {
                        return;
                    }

                    // The old typeface is disposed before a new one is set.
                    if (oEventArgs.OldElement != null)
                    {
                        oValueLabel.Typeface?.Dispose();
                        oValueLabel.Typeface = null;
                    }

                    if (oEventArgs.NewElement != null)
                    {
                        // The font is loaded from the assets again each time a new element is
                        // attached.
                        oValueLabel.Typeface = Typeface.CreateFromAsset(Context.ApplicationContext.Assets, "FIIconFont.ttf");
                    }
                }
            }
            catch(Exception oException)
            {
                CNewsTool.WriteLine(oException.Message, false, "OnElementChanged");
            }
        }
    }
}
