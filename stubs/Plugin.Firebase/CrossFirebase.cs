// Stand-in for Plugin.Firebase.Core and Plugin.Firebase.Crashlytics: no Firebase here; the calls record their settings.
using System;

namespace Plugin.Firebase.Core.Platforms.Android
{
    public class CrossFirebaseSettings
    {
    }

    public static class CrossFirebase
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Unlike the plugin, this starts no Firebase app and ignores all three arguments; it only
        /// sets IsInitialized.
        /// </summary>
        public static void Initialize(global::Android.App.Activity activity, Func<global::Android.App.Activity> activityProvider, CrossFirebaseSettings settings)
        {
            IsInitialized = true;
        }
    }
}

namespace Plugin.Firebase.Crashlytics
{
    public interface IFirebaseCrashlytics
    {
        bool IsCrashlyticsCollectionEnabled { get; }
        void SetCrashlyticsCollectionEnabled(bool enabled);
    }

    public static class CrossFirebaseCrashlytics
    {
        public static IFirebaseCrashlytics Current { get; } = new FirebaseCrashlytics();

        class FirebaseCrashlytics : IFirebaseCrashlytics
        {
            public bool IsCrashlyticsCollectionEnabled { get; private set; }
            public void SetCrashlyticsCollectionEnabled(bool enabled) => IsCrashlyticsCollectionEnabled = enabled;
        }
    }
}
