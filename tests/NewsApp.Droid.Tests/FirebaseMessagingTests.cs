// 006 MessagingService: a Firebase message becomes a notification only in the app's language.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Droid.Tests
{
    public class FirebaseMessagingTests
    {
        /// <summary>
        /// The app context's notification manager; the constructor cancels all notifications, so
        /// each test sees only what its own message posts.
        /// </summary>
        readonly NotificationManager _notifications;

        public FirebaseMessagingTests()
        {
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            // With the app language "en", only titles ending in "-en" are expected to show, and
            // they show with that suffix removed.
            App.lan = "en";
            _notifications = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);
            _notifications.CancelAll();
        }

        [Theory]
        [InlineData("Budget passed-en", "Budget passed")]
        [InlineData("Haushalt beschlossen-de", null)]
        [InlineData(null, null)]
        public void A_data_message_is_shown_when_its_title_ends_in_the_app_language(string title, string shown)
        {
            new MessagingService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "title", title }, { "body", "Details" } }));

            // SingleOrDefault yields null when nothing was posted, so an expected title of null
            // means no notification, as for the "-de" row and the null title.
            Assert.Equal(shown, _notifications.GetActiveNotifications().SingleOrDefault()?.Notification.ContentTitle);
        }

        [Fact]
        public void Without_data_the_notification_payload_is_shown()
        {
            // The data dictionary is empty, so the title and body come from the notification
            // payload, and "-en" is stripped from its title too.
            new MessagingService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string>(), new RemoteMessage.Notification("Budget passed-en", "Details")));

            Assert.Equal("Budget passed", _notifications.GetActiveNotifications().Single().Notification.ContentTitle);
        }
    }
}
