/*
 * Platform hook reporting whether the app is registered for notifications.
 */
namespace Syrovex.NewsApp.Interop
{
    public interface INotification
    {
        bool IsRegisteredForNotifications();
    }
}
