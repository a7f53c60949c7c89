/*
 * An ImageView that shows named images recolored by MaskLoader with a mask color. SetSource and
 * SetInvertedSource read the stored color, so SetMaskColor has to be called before them;
 * RecolorImage uses the color it is given and does not store it.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;


namespace NewsApp.Droid 
{
    public class NativeMaskedImage : ImageView
    {
        /// <summary>
        /// Starts as Forms Color.Default converted to an Android color until SetMaskColor replaces
        /// it.
        /// </summary>
        Color _maskColor = Xamarin.Forms.Color.Default.ToAndroid();

        public NativeMaskedImage(Context context) : base(context)
        {         
        }

        public NativeMaskedImage(Context context, IAttributeSet attributeSet) : base(context, attributeSet)
        {
        }

        public void SetMaskColor(Color color)
        {
            _maskColor = color;
        }

        public void SetSource(string name)
        {
            SetRecoloredBitmap(_maskColor, name);
        } 

        public void SetInvertedSource(string name)
        {
            var bitmap = MaskLoader.Instance.LoadInverted(name, _maskColor);
            SetImageBitmap(bitmap);
        }

        public void RecolorImage(FileImageSource fis, Xamarin.Forms.Color maskColor)
        {
            // A null source or Color.Default leaves the current image untouched.
            if (fis != null && maskColor != Xamarin.Forms.Color.Default)
            {
                var sourceName = fis.File;
                SetRecoloredBitmap(maskColor.ToAndroid(), sourceName);
            }
        }

        void SetRecoloredBitmap(Color maskColor, string name)
        {
            var bitmap = MaskLoader.Instance.Load(name, maskColor);
            SetImageBitmap(bitmap);
        }
    }
}
