/*
 * Replaces the renderer for every Xamarin.Forms Label on Android; a label naming a FontFamily gets
 * the typeface file built from that name with hyphens turned into underscores plus ".ttf", e.g.
 * "OpenSans-Bold" becomes "OpenSans_Bold.ttf".
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NewsApp.Droid;

[assembly: ExportRenderer(typeof(Label), typeof(CustomLabelRenderer))]

namespace NewsApp.Droid
{
    public class CustomLabelRenderer : LabelRenderer
    {
        public CustomLabelRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (!string.IsNullOrWhiteSpace(Element.FontFamily))
            {
                string fonType = Element.FontFamily.Replace("-", "_") + ".ttf";
                Control.Typeface = TypefaceLoader.Instance.Load(fonType);
            }
        }
    }
}
