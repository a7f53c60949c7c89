/*
 * Base for messages passed to IMessageBus.Send, each carrying an info text.
 */
namespace Syrovex.NewsApp.Messages
{
    public interface INewsAppMessage
    {
        // Infotext
        string Info
        {
            get;
        }
    }
}
