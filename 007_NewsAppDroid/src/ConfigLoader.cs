/*
 * Reads the config.json asset from the application package and returns its whole content as one
 * string; the stream and reader are closed before the method returns.
 */
using System.IO;

using Android.App;
using Android.Content.Res;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.ConfigLoader))]
namespace NewsApp.Droid
{
    public class ConfigLoader: IConfigLoader
    {
        public ConfigLoader()
        {
        }

        public string GetConfigJson()
        {
            AssetManager assets = Application.Context.Assets;
            using (Stream stream = assets.Open("config.json"))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
