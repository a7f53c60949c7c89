/*
 * Reports whether the user lets this app post notifications, as seen by the notification manager
 * for the application context; if no manager is obtained, the answer is false.
 */
#region Using Directives

using Android.App;
using AndroidX.Core.App;
using Syrovex.NewsApp.Interop;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CNotification : INotification
    {
        /// <summary>
        /// IsNotificationEnabled
        /// </summary>
        /// <returns></returns>
        public bool IsRegisteredForNotifications()
        {
            NotificationManagerCompat oNotificationManager = NotificationManagerCompat.From(Application.Context);

            return (oNotificationManager?.AreNotificationsEnabled() ?? false);
        }
    }
}
