/*
 * Starts the app process, sets up Firebase push notifications and keeps CrossCurrentActivity
 * pointing at the activity most recently created, started or resumed. It does this by registering
 * itself for activity lifecycle callbacks. On Android 8 and later, the notification channel id and
 * name are set before Initialize is called.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;

using Plugin.CurrentActivity;
using Plugin.FirebasePushNotification;

namespace Syrovex.NewsApp.Droid
{
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Xamarin.Android needs this constructor to create the managed Application from its Java
        /// peer.
        /// </summary>
        public MainApplication( IntPtr handle, JniHandleOwnership transer )
          : base( handle, transer )
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Registered first, so every activity launched from here on updates
            // CrossCurrentActivity.
            RegisterActivityLifecycleCallbacks( this );

            InitFirebasePushNotifications();

            // Initialize the current activity plugin
            CrossCurrentActivity.Current.Init( this );
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            // Undoes the registration made in OnCreate.
            UnregisterActivityLifecycleCallbacks( this );
        }

        #region IActivityLifecycleCallbacks Implementation

        public void OnActivityCreated( Activity oActivity, Bundle oBundle )
        {
            CrossCurrentActivity.Current.Activity = oActivity;
        }

        public void OnActivityDestroyed( Activity activity )
        {
        }

        public void OnActivityPaused( Activity oActivity )
        {
        }

        public void OnActivityResumed( Activity oActivity )
        {
            CrossCurrentActivity.Current.Activity = oActivity;
        }

        public void OnActivitySaveInstanceState( Activity oActivity, Bundle oOutState )
        {
        }

        public void OnActivityStarted( Activity oActivity )
        {
            CrossCurrentActivity.Current.Activity = oActivity;
        }

        public void OnActivityStopped( Activity oActivity )
        {
        }

        #endregion

        private void InitFirebasePushNotifications()
        {
            if( Build.VERSION.SdkInt >= BuildVersionCodes.O ) //26
            {
                // Assigned before Initialize below so that the notification channel settings are
                // in place when it runs.
                FirebasePushNotificationManager.DefaultNotificationChannelId = "NewsApp-NewsPush";
                FirebasePushNotificationManager.DefaultNotificationChannelName = "News";
            }

            FirebasePushNotificationManager.Initialize( this, false, true, true );

            CrossFirebasePushNotification.Current.OnNotificationReceived += ( s, p ) =>
            {
            };
        }
    }
}
