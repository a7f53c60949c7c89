/*
 * Holds a configurable title and message string for tracking, as a JSON configuration section.
 */
namespace Syrovex.NewsApp.Config
{
    public interface ICustomStrings : IJsonConfig
    {
        string TrackingTitle
        {
            get; set;
        }

        string TrackingMessage
        {
            get; set;
        }
    }
}
