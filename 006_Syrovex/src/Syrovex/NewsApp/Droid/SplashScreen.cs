/*
 * Launcher activity that shows the splash theme and, each time it resumes, starts MainActivity
 * from a background task. The intent that launched the splash is forwarded in a bundle under
 * "NewsApp.OriginalIntent". NoHistory keeps the splash off the back stack.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Syrovex.NewsApp.Droid
{
    [Activity(Label = "Cardio News", Icon ="@drawable/icon", Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.FullSensor, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SplashScreen : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }
        
        protected override void OnResume()
        {
            base.OnResume();

            // Startup runs off the UI thread, so OnResume returns without waiting for MainActivity
            // to be launched.
            System.Threading.Tasks.Task startupWork = new System.Threading.Tasks.Task(() => { Startup(); });
            startupWork.Start();
        }

        /// <summary>
        /// Left empty so the back key does nothing while the splash is showing.
        /// </summary>
        public override void OnBackPressed() { }

        private void Startup()
        {
            Bundle bundle = new Bundle();
            // MainActivity can read the launching intent back from its extras under this key.
            bundle.PutParcelable("NewsApp.OriginalIntent", Intent);

            Android.Content.Intent mainActivityIntent = new Android.Content.Intent(Android.App.Application.Context, typeof(MainActivity));
            mainActivityIntent.PutExtras(bundle);
            StartActivity(mainActivityIntent);
        }
    }
}
