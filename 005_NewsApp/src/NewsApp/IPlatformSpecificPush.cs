/*
 * Re-registers the device with the notification hub.
 */
namespace NewsApp
{
    public interface IPlatformSpecificPush
    {
        void ResubscribeToNotificationHub();
    }
}
