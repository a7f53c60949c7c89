// Stand-in for Google Analytics of Play services (Android.Gms.Analytics): trackers keep the screen name and the hits built; nothing is sent.
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Analytics
{
    public partial class GoogleAnalytics : Java.Lang.Object
    {
        static GoogleAnalytics s_instance;
        GoogleAnalytics() { }
        public static GoogleAnalytics GetInstance(Context context) => s_instance ??= new GoogleAnalytics();
        public Tracker NewTracker(string trackingId) => new Tracker(trackingId);
        public bool DryRun { get; set; }
        public int LocalDispatchPeriod { get; set; }
    }

    public partial class Tracker : Java.Lang.Object
    {
        internal Tracker(string trackingId) { TrackingId = trackingId; }
        public string TrackingId { get; }
        public string ScreenName { get; private set; }
        public bool ExceptionReporting { get; private set; }
        /// <summary>The hits sent, each as its parameters.</summary>
        public IList<IDictionary<string, string>> Sent { get; } = new List<IDictionary<string, string>>();

        public void EnableExceptionReporting(bool enable) => ExceptionReporting = enable;
        public void EnableAutoActivityTracking(bool enable) { }
        public void SetScreenName(string screenName) => ScreenName = screenName;
        /// <summary>
        /// Ignored here, though the library adds such values to every later hit from this tracker.
        /// </summary>
        public void Set(string key, string value) { }

        /// <summary>
        /// Keeps the hit in Sent instead of dispatching it; like the library, it adds the screen
        /// name under &amp;cd when the hit has none.
        /// </summary>
        public void Send(IDictionary<string, string> @params)
        {
            var hit = new Dictionary<string, string>(@params);
            if (ScreenName != null && !hit.ContainsKey("&cd")) hit["&cd"] = ScreenName;
            Sent.Add(hit);
        }
    }
}

namespace Android.Gms.Analytics.HitBuilders
{
    public abstract partial class HitBuilder<T> : Java.Lang.Object where T : HitBuilder<T>
    {
        protected readonly Dictionary<string, string> Params = new Dictionary<string, string>();
        protected T Put(string key, string value) { Params[key] = value; return (T)this; }
        public IDictionary<string, string> Build() => new Dictionary<string, string>(Params);
    }

    public partial class AppViewBuilder : HitBuilder<AppViewBuilder>
    {
        public AppViewBuilder() { Put("&t", "screenview"); }
    }

    public partial class ScreenViewBuilder : HitBuilder<ScreenViewBuilder>
    {
        public ScreenViewBuilder() { Put("&t", "screenview"); }
    }

    public partial class EventBuilder : HitBuilder<EventBuilder>
    {
        public EventBuilder() { Put("&t", "event"); }
        public EventBuilder SetCategory(string category) => Put("&ec", category);
        public EventBuilder SetAction(string action) => Put("&ea", action);
        public EventBuilder SetLabel(string label) => Put("&el", label);
        public EventBuilder SetValue(long value) => Put("&ev", value.ToString());
    }
}
