using Android.App;
using Android.Content;
using Android.OS;

namespace NewsApp.Droid
{
    /// <summary>
    /// Opened by a news notification (ToastBroadcast): shows the splash theme and hands the
    /// notification's extras on to MainActivity.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash", NoHistory = true)]
    public class splashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var intent = new Intent(this, typeof(MainActivity));
            intent.PutExtras(Intent);
            StartActivity(intent);
            Finish();
        }
    }
}
