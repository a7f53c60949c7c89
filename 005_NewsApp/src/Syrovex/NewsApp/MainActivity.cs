/*
 * Android launcher activity that finishes MAUI platform setup, installs a certificate validation
 * callback, stores the screen size in density-independent units on CNewsApp, starts an unawaited
 * push-approval check, and turns the back button into a CBackPressedMessage for shared code to
 * handle.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Android.Util;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Droid.Interop;
using System.Net.Security;
using System.Net;
using System.Threading.Tasks;

namespace Syrovex.NewsApp
{
    /// <summary>
    /// Because the listed configuration changes are handled by the activity itself, rotation or
    /// density changes do not rerun OnCreate, so the screen size stored there is not recomputed.
    /// </summary>
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Bundle oBundle)
        {
            base.OnCreate(oBundle);

            Platform.Init(this, oBundle);

            // Accepts a server certificate only when the platform reported no policy errors;
            // ServicePointManager is process-wide, so this applies beyond this activity.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback
                (
                    (oSender, oCertificate, oChain, eErrors) => eErrors == SslPolicyErrors.None
                );

            DisplayMetrics oDisplayMetrics = Resources.DisplayMetrics;

            // Example: 1080 px at density 2.75 gives 392.7, stored as 392.
            CNewsApp.ScreenWidth = ConvertPixelsToDp(oDisplayMetrics.WidthPixels);
            CNewsApp.ScreenHeight = ConvertPixelsToDp(oDisplayMetrics.HeightPixels);

            // Not awaited, so OnCreate returns before the push-approval result is stored.
            UpdatePushInitializedAsync().LogExceptions();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
        }

        public override void OnBackPressed()
        {
            // Base handling is not called, so back does nothing unless a receiver of the message
            // runs MoveAppToBackgroundAction to send the task to the background.
            CNewsTool.SendMessage(new CBackPressedMessage()
                                            {
                                                MoveAppToBackgroundAction = () => MoveTaskToBack(true)
                                            });
        }

        private int ConvertPixelsToDp(float dblPixelValue)
        {
            // The int cast truncates toward zero rather than rounding.
            return (int)(dblPixelValue / Resources.DisplayMetrics.Density);
        }

        private async Task UpdatePushInitializedAsync()
        {
            CNewsApp.SetPushInitialized(await new System_Android().IsPushApproved());
        }
    }
}
