/*
 * Registers an Android dependency service whose AppName returns the application's non-localized
 * label, read from the Forms context.
 */
using Android.Content;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AppSettings))]
namespace NewsApp.Droid
{
	public class AppSettings : IAppSettings
	{
        public string AppName()
        {
            Context context = Forms.Context;
            return context.ApplicationInfo.NonLocalizedLabel.ToString();
        }
    }
}
