/*
 * Firebase messaging service that turns incoming push messages into local notifications, filtered
 * by language. Data messages and notification messages are both reduced to a title and body. The
 * title must carry a language tag matching App.lan for anything to appear. On Android 8 and later
 * it registers its notification channel before posting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Android.Util;
using Firebase.Messaging;
using Android.Graphics;

namespace NewsApp.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MessagingService : FirebaseMessagingService
    {
        readonly string NOTIFICATION_CHANNEL_ID = "com.shorties.newsapp";

        public override void OnMessageReceived(RemoteMessage message)
        {
            // Data payloads take precedence; the notification section is read only when the data
            // dictionary is empty.
            if (message.Data.Any())
            {
                SendNotification(message.Data);
            }
            else
            {
                RemoteMessage.Notification notification = message.GetNotification();
                SendNotification(notification.Title, notification.Body);
            }
        }


        private void SendNotification(string title, string body)
        {
            // The language follows a dash in the title: "Rain expected-en" splits into "Rain
            // expected" for display and "en" for the check, while a null or dash-free title yields
            // one part and is dropped.
            var Lan = (title ?? string.Empty).Split('-');
            if (Lan.Length > 1 && App.lan == Lan[1])
            {
                NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);

                // From API level 26 a notification must name an existing channel, so the channel
                // is created here before the builder refers to its ID.
                if ((int)Build.VERSION.SdkInt >= 26)
                {
                    NotificationChannel notificationChannel = new NotificationChannel(NOTIFICATION_CHANNEL_ID, "News Channel", NotificationImportance.Default)
                    {
                        Description = "Shorties News"
                    };

                    notificationChannel.EnableLights(true);
                    notificationChannel.LightColor = (int)Color.Red;
                    // The values are alternating off and on durations in milliseconds: start at
                    // once, vibrate 1000, pause 500, vibrate 1000.
                    notificationChannel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                    notificationManager.CreateNotificationChannel(notificationChannel);
                }

                NotificationCompat.Builder notificationBuilder = new NotificationCompat.Builder(this, NOTIFICATION_CHANNEL_ID);
                notificationBuilder.SetAutoCancel(true)
   .SetDefaults((int)NotificationDefaults.All)
   .SetWhen(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
   .SetSmallIcon(Resource.Drawable.Icon)
   .SetContentTitle(Lan[0])
   .SetContentText(body)
   .SetContentInfo("Shorties News");

                // A random ID makes each message a separate notification instead of replacing the
                // previous one.
                notificationManager.Notify(new Random().Next(), notificationBuilder.Build());
            }
        }

        private void SendNotification(IDictionary<string, string> data)
        {
            string title;
            // Missing keys leave title or body null, and a null title is then filtered out by the
            // language check.
            data.TryGetValue("title", out title);

            string body;
            data.TryGetValue("body", out body);
            SendNotification(title, body);
        }
    }
}
