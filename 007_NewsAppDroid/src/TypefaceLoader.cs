/*
 * Loads typefaces from the app assets by file name through a shared instance, passing LoadInner to
 * the generic loader base as the factory.
 */
using Android.Graphics;
using NewsApp;

namespace NewsApp.Droid
{
	public class TypefaceLoader : GenericResourceLoader<Typeface>
	{

        private static readonly TypefaceLoader _instance = new TypefaceLoader();

		public TypefaceLoader()
		{
		}

		public static TypefaceLoader Instance {
			get { return _instance; }
		}

		public Typeface Load(string resourceName)
		{
			return Load(resourceName, LoadInner);
		}

		private Typeface LoadInner(string resourceName)
		{
			// Reads from the assets of the Xamarin.Forms context.
			return Typeface.CreateFromAsset(Xamarin.Forms.Forms.Context.Assets, resourceName);
		}
	}
}
