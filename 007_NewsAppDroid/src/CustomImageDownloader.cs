/*
 * Fetches images from the network for the Universal Image Loader. When a login and password are
 * both set and the URI starts with the configured app URL, it adds an HTTP Basic Authorization
 * header. Any failure while opening the response stream returns null instead of throwing.
 */
using Android.Content;
using Java.IO;
using Java.Net;
using System;
using UniversalImageLoader.Core.Download;
using URL = Java.Net.URL;

namespace NewsApp.Droid
{
    public class CustomImageDownloader : BaseImageDownloader
    {
        public CustomImageDownloader(Context context)
            : base(context)
        {
        }
        public CustomImageDownloader(Context context, int connectTimeout, int readTimeout)
            : base(context, connectTimeout, readTimeout)

        {
        }
        protected override global::System.IO.Stream GetStreamFromNetwork(string imageUri, Java.Lang.Object extra)
        {
            URL url = new URL(imageUri);
            URLConnection urlConnection = url.OpenConnection();
            if (!string.IsNullOrEmpty(App.userLogin) && !string.IsNullOrEmpty(App.userPassword) &&
                imageUri.StartsWith(App.Config.Url))
            {
                byte[] authBytes = System.Text.Encoding.UTF8.GetBytes(App.userLogin + ":" + App.userPassword);
                // The header must be added before InputStream is read, because reading it opens
                // the connection, and Java URLConnection rejects request properties after that.
                urlConnection.AddRequestProperty("Authorization", "BASIC " + Convert.ToBase64String(authBytes));
            }
            try
            {
                return urlConnection.InputStream;
            }
            catch
            {
                // Any exception raised while obtaining the stream is swallowed here, so the caller
                // sees null.
                return null;
            }
        }
    }
}
