// Stand-in for Plugin.FirebasePushNotifications: UseFirebasePushNotifications keeps its options as a service.
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Plugin.FirebasePushNotifications.Platforms.Channels;

namespace Plugin.FirebasePushNotifications
{
    public class FirebasePushNotificationAndroidOptions
    {
        public NotificationChannelRequest[] NotificationChannels { get; set; } = new NotificationChannelRequest[0];
    }

    public class FirebasePushNotificationOptions
    {
        public FirebasePushNotificationAndroidOptions Android { get; } = new FirebasePushNotificationAndroidOptions();
    }

    public static class MauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseFirebasePushNotifications(this MauiAppBuilder builder, Action<FirebasePushNotificationOptions> options = null)
        {
            FirebasePushNotificationOptions oOptions = new FirebasePushNotificationOptions();
            options?.Invoke(oOptions);
            // Only the options become a service here; the plugin's own setup of its notification
            // services does not happen.
            builder.Services.AddSingleton(oOptions);
            return builder;
        }
    }
}

namespace Plugin.FirebasePushNotifications.Platforms.Channels
{
    public class NotificationChannelRequest
    {
        public string ChannelId { get; set; }
        public string ChannelName { get; set; }
        public bool IsDefault { get; set; }
    }
}
