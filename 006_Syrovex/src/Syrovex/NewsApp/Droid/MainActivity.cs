/*
 * Hosts the Xamarin.Forms app on Android. OnCreate initializes the image, auth, Essentials, Forms
 * and UI plugins, stores the screen size in dp on CNewsApp, loads CNewsApp and then handles any
 * notification that launched the activity. Later notifications arrive through OnNewIntent and go
 * through the same Firebase processing. Back presses become messages sent through CNewsTool, which
 * leaves the response to the Forms side. The push approval state is fetched in the background
 * after startup.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;

using FFImageLoading.Forms.Platform;
using Xamarin.Auth.Presenters.XamarinAndroid;
using Xamarin.Essentials;
using Plugin.CurrentActivity;
using Plugin.FirebasePushNotification;
using CarouselView.FormsPlugin.Android;
using RoundedBoxView.Forms.Plugin.Droid;

using Syrovex.NewsApp.Droid.Interop;
using Syrovex.NewsApp.Droid.Util;
using Syrovex.NewsApp.Util;

using YouTube.Player;
using PanCardView.Droid;

namespace Syrovex.NewsApp.Droid
{
   [Activity(
        Label = "Cardio News",
        Icon = "@mipmap/icon",
        Theme = "@style/MainTheme",
        ScreenOrientation = ScreenOrientation.FullUser,
        ConfigurationChanges = ConfigChanges.ScreenSize
        | ConfigChanges.Orientation )]
   public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        #region Protected Methods

        protected override void OnCreate( Bundle oBundle )
        {
            // Set before base.OnCreate, which uses these layouts for the tab bar and toolbar.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate( oBundle );

            // Enable FFImageLoading PCL
            CachedImageRenderer.Init( true );

            AuthenticationConfiguration.Init( this, oBundle );

            // Forms flags have to be set before Forms.Init further down.
            Xamarin.Forms.Forms.SetFlags( "CollectionView_Experimental" );

            // Init newer Xamarin libraries
            Platform.Init( this, oBundle );
            Xamarin.Forms.Forms.Init( this, oBundle );
            CrossCurrentActivity.Current.Init( this, oBundle );
            CarouselViewRenderer.Init();
            RoundedBoxViewRenderer.Init();
            CardsViewRenderer.Preserve();

            // Accept only valid SSL certificates
            ServicePointManager.ServerCertificateValidationCallback +=
                ( object o, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors ) =>
                    {
                        return errors == System.Net.Security.SslPolicyErrors.None;
                    };

            // Apply screen dimensions
            DisplayMetrics oDisplayMetrics = Resources.DisplayMetrics;
            // Forms measures in density-independent units, so the pixel sizes are converted before
            // they are stored.
            CNewsApp.ScreenWidth = ConvertPixelsToDp( oDisplayMetrics.WidthPixels );
            CNewsApp.ScreenHeight = ConvertPixelsToDp( oDisplayMetrics.HeightPixels );

            // Load app
            LoadApplication( new CNewsApp() );

            // Check if entered with remote notification
            if( Intent.Extras.ContainsKey( "NewsApp.OriginalIntent" ) )
            {
                // A launch from a notification carries the notification's intent wrapped in this
                // extra; it is unwrapped and processed as if it had been delivered directly.
                Intent oOriginalIntent = ( Intent )Intent.Extras.GetParcelable( "NewsApp.OriginalIntent" );
                FirebasePushNotificationManager.ProcessIntent( this, oOriginalIntent, true );
            }

            // Not awaited: OnCreate returns at once, and any exception is passed to LogExceptions.
            UpdatePushInitializedAsync().LogExceptions();
        }

        protected override void OnNewIntent( Intent intent )
        {
            base.OnNewIntent( intent );
            FirebasePushNotificationManager.ProcessIntent( this, intent, true );
        }

        public override void OnBackPressed()
        {
            // When the window lacks focus and a YouTubePlayerFragment is present, back only closes
            // the player's full-screen mode, and nothing else happens.
            if( !HasWindowFocus )
            {
                if( FragmentManager?.Fragments?.Where( oFragment => oFragment is YouTubePlayerFragment )?.FirstOrDefault()
                    is YouTubePlayerFragment )
                {
                    CNewsTool.SendMessage( new CloseYoutubePlayerFullscreenMessage() );
                    return;
                }
            }

            // base.OnBackPressed is not called here; whoever receives this message can send the
            // task to the background by invoking the supplied action.
            CNewsTool.SendMessage( new Messages.CBackPressedMessage()
            {
                MoveAppToBackgroundAction = () => MoveTaskToBack( true )
            } );
        }

        public override void OnRequestPermissionsResult( int nRequestCode, string[] astrPermissions, [GeneratedEnum] Permission[] aGrantResults )
        {
            // Forwarded so that permission requests made through Xamarin.Essentials complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult( nRequestCode, astrPermissions, aGrantResults );
            base.OnRequestPermissionsResult( nRequestCode, astrPermissions, aGrantResults );
        }

        #endregion

        #region Private Methods

        private int ConvertPixelsToDp( float dblPixelValue )
        {
            float dblDesnity = Resources.DisplayMetrics.Density;
            // Divides by the density factor and truncates, so 1080 px at density 2.75 gives 392.7,
            // returned as 392.
            int nDp = ( int )( dblPixelValue / dblDesnity );
            return nDp;
        }

        private async Task UpdatePushInitializedAsync()
        {
            CNewsApp.SetPushInitialized( await new System_Android().IsPushApproved() );
        }

        #endregion
    }
}
