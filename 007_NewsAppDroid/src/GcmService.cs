/*
 * Keeps the device awake while GCM intents forwarded by the receivers are handled. Data messages
 * become status-bar notifications, and registration results become a stored device token.
 * RunIntentInService acquires a shared static wake lock, then either starts this IntentService or
 * releases the lock at once. OnHandleIntent runs on the service's worker thread and releases the
 * lock in its finally, so each acquire is paired with one release.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;

using Android.Media;
using Android.Provider;

using Android.Support.V4.App;

namespace NewsApp.Droid
{
    [Service]
    public class GcmService : IntentService
    {
        /// <summary>
        /// Guards lazy creation and release of the wake lock, which both the receiver path and the
        /// worker thread touch.
        /// </summary>
        static readonly object Locker = new object();

        static readonly Random NotificationIdGenerator = new Random();

        static PowerManager.WakeLock WakeLock = null;

        static string PUSH_EXTRA_MSG = "msg";
        static string PUSH_EXTRA_IDS = "articleHierarchyIDs";
        static string PUSH_EXTRA_TYPE = "type";

        static Random random = new Random();

        public GcmService() : base("GcmService")
        { }

        public static void RunIntentInService(Context context, Intent intent)
        {
            lock (Locker)
            {
                // Created once per process and reused; a partial wake lock keeps the CPU running
                // even when the screen turns off.
                if (WakeLock == null)
                {
                    // This is not the most precise (or strictly correct) wake lock
                    // we could be using, but it is the only one that is compatible
                    // with the Android support library. If using a nonstandard PowerManager
                    // WakeLock such as this may cause the application not to receive messages.
                    // For more information see:
                    // http://developer.android.com/google/gcm/adv.html#wakelocks
                    var pm = PowerManager.FromContext(context);
                    WakeLock = pm.NewWakeLock(WakeLockFlags.Partial, "GcmWakeLockTag");
                }
            }
            // Acquired before the hand-off so the device cannot sleep between the broadcast
            // returning and the service running; the matching release is in OnHandleIntent or in
            // the else branch below.
            WakeLock.Acquire();

            // Retargets the received intent at this service and keeps its action and extras, so
            // StartService delivers it unchanged to OnHandleIntent.
            intent.SetClass(context, typeof(GcmService));

            // Extras can be null, for example on a boot broadcast, so the lookup falls back to
            // null instead of throwing.
            string message = intent.Extras != null ? intent.Extras.GetString(PUSH_EXTRA_MSG) : null;
            // start the service only for data messages and registration results
            if (message != null || intent.Action == "com.google.android.c2dm.intent.REGISTRATION")
            {
                context.StartService(intent);
            }
            else
            {
                // No service will run for this intent, so the lock is released here to keep
                // acquires and releases balanced.
                WakeLock.Release();
            }
        }

        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                Context context = this.ApplicationContext;
                string action = intent.Action;

                // The two checks are independent; any other action is ignored but still reaches
                // the finally that releases the lock.
                if (action == "com.google.android.c2dm.intent.RECEIVE")
                {
                    this.HandleMessage(context, intent);
                }
                if (action == "com.google.android.c2dm.intent.REGISTRATION")
                {
                    this.HandleRegistration(intent);
                }
            }
            finally
            {
                // Runs even when handling throws, so a failing message cannot leave the wake lock
                // held.
                lock (Locker)
                {
                    if (WakeLock != null)
                    {
                        WakeLock.Release();
                    }
                }
            }
        }

        void HandleRegistration(Intent intent)
        {
            string registrationId = intent.GetStringExtra("registration_id");
            string error = intent.GetStringExtra("error");
            string unregistered = intent.GetStringExtra("unregistered");

            // Registration errors and unregistration results leave the stored token untouched.
            if (!String.IsNullOrEmpty(error))
                return;

            if (!String.IsNullOrEmpty(unregistered))
                return;
            
            // The previous token is passed on so its hub registration can be removed when it
            // differs from the new one.
            string oldToken = PushManager.DeviceToken;
            PushManager.DeviceToken = registrationId;

            // call ResubscribeToNotificationHubImpl
            PlatformSpecificPush.ResubscribeToNotificationHubImpl(oldToken);
        }

        void HandleMessage(Context context, Intent intent)
        {
            string message = intent.Extras.GetString(PUSH_EXTRA_MSG);
            string articleHierachyIds = intent.Extras.GetString(PUSH_EXTRA_IDS);
            string pushType = intent.Extras.GetString(PUSH_EXTRA_TYPE);
            int? articleId = null;
            int? categoryId = null;

            // Example: "[12,345]" trims to "12,345" and splits into two ids, giving articleId 345
            // and categoryId 12. "[345]" sets only articleId. With three or more ids only the last
            // is used. If the last id does not parse, neither id is set.
            if (!string.IsNullOrEmpty(articleHierachyIds))
            {
                string[] ids = articleHierachyIds.Trim('[', ']').Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int parsed;

                if (ids.Length > 0 && int.TryParse(ids.Last(), out parsed))
                {
                    articleId = parsed;

                    if (ids.Length == 2)
                    {
                        int categoryParsed;
                        if (int.TryParse(ids[0], out categoryParsed))
                        {
                            categoryId = categoryParsed;
                        }
                    }
                }
            }

            // show notification
            ShowNotification(message, articleId, categoryId, pushType, intent);
        }

        void ShowNotification(string message, int? articleId, int? categoryId, string pushType, Intent intent)
        {
            
            // These extras travel to MainActivity when the notification is tapped; the ids are
            // added only when parsing found them.
            var resultIntent = new Intent(this, typeof(MainActivity));
            resultIntent.PutExtra("itIsPush", true);
            resultIntent.PutExtra("message", message);
            resultIntent.PutExtra("pushType", pushType);

            if (articleId != null)
            {
                resultIntent.PutExtra("articleId", (int)articleId);
            }

            if (categoryId != null)
            {
                resultIntent.PutExtra("categoryId", (int)categoryId);
            }

            var builder = new NotificationCompat.Builder(ApplicationContext);
            
            ApplicationInfo applicationInfo = PackageManager.GetApplicationInfo(PackageName, 0);
            var applicationName = PackageManager.GetApplicationLabel(applicationInfo);

            // A random request code keeps each PendingIntent distinct. Android otherwise reuses an
            // existing PendingIntent whose intent matches apart from its extras, and that reused
            // intent would carry an earlier notification's extras.
            var rand = random.Next();
            builder.SetContentIntent(PendingIntent.GetActivity(this, rand, resultIntent, 0))
                   .SetContentTitle(applicationName)
                   .SetContentText(message)
                   .SetTicker(message)
                   .SetAutoCancel(true)
                   .SetLargeIcon(BitmapFactory.DecodeResource(ApplicationContext.Resources, Resource.Drawable.icon))                   
                   .SetSmallIcon(Resource.Drawable.material_small_icon);

            var notification = builder.Build();
            notification.Flags = NotificationFlags.AutoCancel;

            var notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;

            // A random id drawn from the int range excluding MaxValue makes each push add a new
            // notification instead of replacing one with the same id.
            var notificationId = NotificationIdGenerator.Next(Int32.MinValue, Int32.MaxValue);

            notificationManager.Notify(notificationId, notification);
        }
    }
}
