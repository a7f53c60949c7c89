using Android.App;
using Android.Content;
using Syrovex.NewsApp.Interop;

namespace Syrovex.NewsApp.Droid.Interop
{
    /// <summary>
    /// Opens a settings page: the one the URL names, else this app's page in the system settings.
    /// </summary>
    public class COSSettings : IOSSettings
    {
        public void OpenSettings(string strSettingsUrl)
        {
            Intent oIntent = string.IsNullOrWhiteSpace(strSettingsUrl)
                ? new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings, Android.Net.Uri.Parse("package:" + Application.Context.PackageName))
                : new Intent(Intent.ActionView, Android.Net.Uri.Parse(strSettingsUrl));
            // Started from the application context, so it needs a task of its own.
            oIntent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(oIntent);
        }
    }
}
