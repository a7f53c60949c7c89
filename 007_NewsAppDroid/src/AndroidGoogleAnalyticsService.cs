/*
 * Sends Google Analytics hits from shared code. Setup must run first to create the tracker, which
 * sits in a static field shared by every instance. Until then, both tracking methods return
 * without sending anything.
 */
using System.Collections.Generic;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using NewsApp.Droid;
using Tracker = Android.Gms.Analytics.Tracker;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidGoogleAnalyticsService))]
namespace NewsApp.Droid
{
    public class AndroidGoogleAnalyticsService : IGoogleAnalyticsService
    {
        static Tracker Tracker;

        public AndroidGoogleAnalyticsService()
        {
        }

        public void Setup(string gaTrackId)
        {
            Tracker = GoogleAnalytics.GetInstance(Xamarin.Forms.Forms.Context).NewTracker(gaTrackId);
            // Uncaught exceptions are reported through the same tracker.
            Tracker.EnableExceptionReporting(true);
        }

        public void TrackScreen(string screenName)
        {
            if (Tracker == null)
            {
                return;
            }
            // The screen name stays set on the tracker, so this app-view hit and later hits carry
            // it.
            Tracker.SetScreenName(screenName);
            IDictionary<string, string> hit = new AppViewBuilder().Build();
            Tracker.Send(hit);
        }

        public void TrackEvent(string category, string action, string label)
        {
            if (Tracker == null)
            {
                return;
            }
            Tracker.Send(new EventBuilder()
                .SetCategory(category)
                .SetAction(action)
                .SetLabel(label)
                .SetValue(0)
                .Build());

            // After each event, a screen-view hit is sent too, using whatever screen name
            // TrackScreen last set.
            Tracker.Send(new ScreenViewBuilder()
                .Build()
            );
        }
    }
}
