// Stand-in for the Android part of MAUI's Microsoft.Maui.ApplicationModel.Platform (Init(Activity, Bundle), CurrentActivity).
namespace Microsoft.Maui.ApplicationModel
{
    public static class AndroidPlatformExtensions
    {
        static global::Android.App.Activity s_oCurrentActivity;

        extension(Platform)
        {
            /// <summary>
            /// Sets up the app model for the activity: it becomes the current activity.
            /// </summary>
            public static void Init(global::Android.App.Activity activity, global::Android.OS.Bundle bundle)
            {
                s_oCurrentActivity = activity;
            }

            public static global::Android.App.Activity CurrentActivity => s_oCurrentActivity;
        }
    }
}
