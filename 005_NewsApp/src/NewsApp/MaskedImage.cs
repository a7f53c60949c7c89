/*
 * Adds a bindable MaskColor to the Xamarin.Forms Image; this class only stores the color, which is
 * Color.Default when unset.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class MaskedImage : Image
    {
        public MaskedImage()
        {
            
        }

        public static readonly BindableProperty MaskColorProperty = BindableProperty.Create<MaskedImage, Color>(p => p.MaskColor, Color.Default);

        public Color MaskColor
        {
            get { return (Color)GetValue(MaskColorProperty); }
            set { SetValue(MaskColorProperty, value); }
        }
    }
}
