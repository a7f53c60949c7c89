// Stand-in for MAUI's Android PlatformEffect (Microsoft.Maui.Controls.Platform on net10.0-android): an effect on an Android view.
namespace Microsoft.Maui.Controls.Platform
{
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.View, global::Android.Views.View>
    {
    }
}
