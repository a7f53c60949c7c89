// Stand-in for MAUI's Android lifecycle events (Microsoft.Maui.LifecycleEvents on net10.0-android).
using System;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.LifecycleEvents
{
    /// <summary>
    /// The Android activity events an app can hook with ConfigureLifecycleEvents(e => e.AddAndroid(...)).
    /// </summary>
    public static class AndroidLifecycle
    {
        /// <summary>
        /// Only these eight activity events are declared in this stub, while MAUI's
        /// AndroidLifecycle also has others, such as OnActivityResult, OnConfigurationChanged and
        /// OnRequestPermissionsResult.
        /// </summary>
        public delegate void OnCreate(global::Android.App.Activity activity, global::Android.OS.Bundle savedInstanceState);
        public delegate void OnStart(global::Android.App.Activity activity);
        public delegate void OnResume(global::Android.App.Activity activity);
        public delegate void OnPause(global::Android.App.Activity activity);
        public delegate void OnStop(global::Android.App.Activity activity);
        public delegate void OnDestroy(global::Android.App.Activity activity);
        public delegate void OnNewIntent(global::Android.App.Activity activity, global::Android.Content.Intent intent);
        public delegate bool OnBackPressed(global::Android.App.Activity activity);
    }

    public interface IAndroidLifecycleBuilder : ILifecycleBuilder
    {
    }

    public static class AndroidLifecycleExtensions
    {
        /// <summary>
        /// Registers Android activity events; setting up the Android platform also makes its
        /// dispatcher the current one.
        /// </summary>
        public static ILifecycleBuilder AddAndroid(this ILifecycleBuilder builder, Action<IAndroidLifecycleBuilder> configureDelegate)
        {
            AndroidDispatcherProvider.EnsureCurrent();
            configureDelegate?.Invoke(new AndroidLifecycleBuilder(builder));
            return builder;
        }

        public static IAndroidLifecycleBuilder OnCreate(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnCreate del) => Add(lifecycle, nameof(AndroidLifecycle.OnCreate), del);
        public static IAndroidLifecycleBuilder OnStart(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnStart del) => Add(lifecycle, nameof(AndroidLifecycle.OnStart), del);
        public static IAndroidLifecycleBuilder OnResume(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnResume del) => Add(lifecycle, nameof(AndroidLifecycle.OnResume), del);
        public static IAndroidLifecycleBuilder OnPause(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnPause del) => Add(lifecycle, nameof(AndroidLifecycle.OnPause), del);
        public static IAndroidLifecycleBuilder OnStop(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnStop del) => Add(lifecycle, nameof(AndroidLifecycle.OnStop), del);
        public static IAndroidLifecycleBuilder OnDestroy(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnDestroy del) => Add(lifecycle, nameof(AndroidLifecycle.OnDestroy), del);
        public static IAndroidLifecycleBuilder OnNewIntent(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnNewIntent del) => Add(lifecycle, nameof(AndroidLifecycle.OnNewIntent), del);
        public static IAndroidLifecycleBuilder OnBackPressed(this IAndroidLifecycleBuilder lifecycle, AndroidLifecycle.OnBackPressed del) => Add(lifecycle, nameof(AndroidLifecycle.OnBackPressed), del);

        static IAndroidLifecycleBuilder Add<TDelegate>(IAndroidLifecycleBuilder lifecycle, string eventName, TDelegate del) where TDelegate : Delegate
        {
            lifecycle.AddEvent(eventName, del);
            return lifecycle;
        }

        class AndroidLifecycleBuilder : IAndroidLifecycleBuilder
        {
            readonly ILifecycleBuilder _builder;
            public AndroidLifecycleBuilder(ILifecycleBuilder builder) { _builder = builder; }
            public void AddEvent<TDelegate>(string eventName, TDelegate action) where TDelegate : Delegate => _builder.AddEvent(eventName, action);
        }
    }
}
