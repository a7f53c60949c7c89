/*
 * Collects device and app details for shared code through the Forms dependency service. These are
 * the model, serial, OS release, screen size in pixels from the display metrics, the installed
 * package's version name and the current locale's language code.
 */
using Android.Content.PM;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidDeviceAppInfoProvider))]
namespace NewsApp.Droid
{
	public class AndroidDeviceAppInfoProvider : IDeviceAppInfoProvider
	{
		public DeviceAppInfo GetInfo()
		{
			var info = new DeviceAppInfo
			{
				DeviceName = Android.OS.Build.Model,
				DeviceSerial = Android.OS.Build.Serial,
				OsName = "Android",
				OsVersion = Android.OS.Build.VERSION.Release,
				ScreenHeight = Forms.Context.Resources.DisplayMetrics.HeightPixels,
				ScreenWidth = Forms.Context.Resources.DisplayMetrics.WidthPixels,
				AppVersion = Forms.Context.PackageManager.GetPackageInfo(Forms.Context.PackageName, 0).VersionName,
				Locale = Forms.Context.Resources.Configuration.Locale.Language
			};

			return info;
		}
	}
}
