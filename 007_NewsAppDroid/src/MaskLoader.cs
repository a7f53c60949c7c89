/*
 * Loads drawable resources as tinted mask bitmaps through the GenericResourceLoader base, which is
 * called with a resource name, a key and a factory. The key combines the resource name with the
 * ARGB value of the color, so each mask and color pair gets its own key. Recolored and inverted
 * variants use different key shapes, so they never share a key.
 */
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Content;
using Xamarin.Forms;

namespace NewsApp.Droid
{
	public class MaskLoader : GenericResourceLoader<Bitmap>
	{
        /// <summary>
        /// Shared instance, created when the class is first used. The constructor is still public,
        /// so further loaders can be made.
        /// </summary>
        private static MaskLoader _instance = new MaskLoader();

        public MaskLoader ()
		{
		}

        public static MaskLoader Instance
        {
            get { return _instance; }
        }

        public Bitmap Load(string resourceName, Xamarin.Forms.Color color)
        {
            // Converts the Forms color to an Android color, which makes it share keys with direct
            // Android-color calls.
            return Load(resourceName, color.ToAndroid());
        }

        public Bitmap Load(string resourceName, Android.Graphics.Color color)
        {
            // The cache key holds the color too, so each color of a mask is its own bitmap.
            return Load(resourceName, resourceName + "_" + color.ToArgb(), name => LoadInner(name, color));
        }

        Bitmap LoadInner(string resourceName, Android.Graphics.Color color)
        {
            // The cast needs the resource to be a BitmapDrawable; any other drawable type throws
            // here.
            var d = (Android.Graphics.Drawables.BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, resourceName);
            return d.Bitmap.Recolor(color);
        }

        public Bitmap LoadInverted(string resourceName, Android.Graphics.Color color)
        {
            // The "_Inverted_" segment keeps these keys apart from the keys built by Load for the
            // same resource and color.
            var key = resourceName + "_Inverted_" + color.ToArgb();
            return Load(resourceName, key, name => 
            {
                var d = (Android.Graphics.Drawables.BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, resourceName);
                return d.Bitmap.RecolorInverted(color);
            });
        }
	}
}
