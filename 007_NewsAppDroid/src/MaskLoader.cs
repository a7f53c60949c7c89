using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Content;
using Xamarin.Forms;

namespace NewsApp.Droid
{
	/// <summary>
	/// Recolored bitmaps are cached by the base loader under a resource key, so the same icon is
	/// not rebuilt on every request.
	/// </summary>
	public class MaskLoader : GenericResourceLoader<Bitmap>
	{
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
            return Load(resourceName, color.ToAndroid());
        }

        public Bitmap Load(string resourceName, Android.Graphics.Color color)
        {
            // The resource name doubles as the cache key, so a later call with another color for
            // the same name can get the first color back.
            return Load(resourceName, name => LoadInner(name, color));
        }

        Bitmap LoadInner(string resourceName, Android.Graphics.Color color)
        {
            // The cast assumes the resource is a bitmap drawable; a vector or other drawable type
            // would throw here.
            var d = (Android.Graphics.Drawables.BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, resourceName);
            return d.Bitmap.Recolor(color);
        }

        public Bitmap LoadInverted(string resourceName, Android.Graphics.Color color)
        {
            // The suffix keeps inverted bitmaps apart from plain recolored ones in the cache.
            var key = resourceName + "_Inverted";
            return Load(resourceName, key, name => 
            {
                var d = (Android.Graphics.Drawables.BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, resourceName);
                return d.Bitmap.RecolorInverted(color);
            });
        }
	}
}
