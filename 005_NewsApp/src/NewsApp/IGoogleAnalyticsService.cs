/*
 * Wraps Google Analytics: Setup takes the tracking id, and after that screens and events can be
 * tracked.
 */
namespace NewsApp
{
    public interface IGoogleAnalyticsService
    {
        void Setup(string gaTrackId);

        void TrackScreen(string screenName);

        void TrackEvent(string category, string action, string label);
    }
}
