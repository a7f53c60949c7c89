/*
 * Declares setup, scheduling a titled message for an int result, and handling an incoming message.
 */
namespace NewsApp
{
    public interface INotificationManager
    {
        void Initialize();

        int ScheduleNotification(string title, string message);

        void ReceiveNotification(string title, string message);
    }

}
