// Stand-in additions to Mono.Android for the Syrovex Android head: settings actions and members the head uses.
namespace Android.Provider
{
    public static partial class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
    }
}

namespace Android.Views.Accessibility
{
    public partial class AccessibilityNodeInfo : Java.Lang.Object { }
}
