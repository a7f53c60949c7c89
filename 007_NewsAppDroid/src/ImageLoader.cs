/*
 * Static helpers that route image loading through the Universal Image Loader singleton, either
 * straight into an ImageView or as a bitmap returned from a background task.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Util;
using UniversalImageLoader.Core;
using UniversalImageLoader.Core.Assist;
using UniversalImageLoader.Core.Listener;
using System.Threading.Tasks;
using File = System.IO.File;

namespace NewsApp.Droid {
    public class ImageLoader
    {
        public static void Load (string imageUrl, ImageView image)
        {
			// Fully qualified because this class shares the library's name. The only listener
			// callback with a body clears the view's bitmap on failure.
			UniversalImageLoader.Core.ImageLoader.Instance.DisplayImage (imageUrl, image, null, 
			new ImageLoadingListener (
				(string imageUri, View view, Bitmap loadedImage) => {

				},
				(string imageUri, View view) => {

				},
				(string imageUri, View view, FailReason failReason) => {
					((ImageView)view).SetImageBitmap(null);
				},
				(string imageUri, View view) => {

				}), new ImageLoadingProgressListener((imageUri, view, current, total) => {
				}));
        }

		public static Task<Bitmap> LoadImageAsync(string imageUrl)
		{
			return Task.Run(() =>
			{
				return UniversalImageLoader.Core.ImageLoader.Instance.LoadImageSync(imageUrl);
			});
		}
    }
}
