/*
 * Android renderer for MaskedImage that hosts a NativeMaskedImage. The image is recolored once
 * when the element is attached, and again whenever its Source or MaskColor changes. The actual
 * tinting is delegated to the native control.
 */
using System.ComponentModel;
using Android.Graphics;
using NewsApp;
using NewsApp.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(MaskedImage), typeof(MaskedImageRenderer))]
namespace NewsApp.Droid
{
    public class MaskedImageRenderer : ViewRenderer<MaskedImage, NativeMaskedImage>
    {
        public MaskedImageRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<MaskedImage> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // A fresh native control is created for each new element, and it is recolored
                // right away so the first frame uses the current MaskColor.
                SetNativeControl(new NativeMaskedImage(Context));
                RecolorImageIfRequired();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Image.SourceProperty.PropertyName || 
                e.PropertyName == MaskedImage.MaskColorProperty.PropertyName)
            {
                RecolorImageIfRequired();
            }

        }

        void RecolorImageIfRequired()
        {
            // Only file image sources are handed on; any other kind of source arrives at the
            // control as null.
            Control.RecolorImage(Element.Source as FileImageSource, Element.MaskColor);
        }

    }
}
