/*
 * Extension methods that make a tinted copy of a bitmap. The copy keeps only the source's
 * per-pixel alpha as a mask and fills every pixel with one given color. Recolor keeps each pixel's
 * alpha, and RecolorInverted flips it.
 */
using Android.Graphics;

using Color = Android.Graphics.Color;
using Xamarin.Forms.Platform.Android;

namespace NewsApp.Droid
{
    static class ImageUtils
    {
        public static Bitmap Recolor(this Bitmap bitmap, Color color)
        {
            // For the Forms default color, the input bitmap is returned unchanged rather than
            // copied.
            if (color == Xamarin.Forms.Color.Default.ToAndroid())
            {
                return bitmap;
            }

            var pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);

            // Each pixel takes the RGB of the given color and the alpha of the source pixel, so
            // the color's own alpha is dropped. For example, a source alpha of 128 with red gives
            // red at alpha 128.
            for (int i = 0; i < pixels.Length; i++)
            {
                int alpha = Color.GetAlphaComponent(pixels[i]);
                Color p = color;
                p.A = (byte)alpha;
                pixels[i] = (int)p;
            }

            return Bitmap.CreateBitmap(pixels, bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);              
        }

        public static Bitmap RecolorInverted(this Bitmap bitmap, Color color)
        {
            var pixels = new int[bitmap.Width * bitmap.Height];
            bitmap.GetPixels(pixels, 0, bitmap.Width, 0, 0, bitmap.Width, bitmap.Height);

            for (int i = 0; i < pixels.Length; i++)
            {
                int alpha = Color.GetAlphaComponent(pixels[i]);
                Color p = color;
                // Opaque areas become transparent and the reverse: a source alpha of 200 gives 55,
                // and a fully transparent pixel becomes fully opaque.
                p.A = (byte)(255 - alpha);
                pixels[i] = (int)p;
            }

            return Bitmap.CreateBitmap(pixels, bitmap.Width, bitmap.Height, Bitmap.Config.Argb8888);              
        }
    }


}
