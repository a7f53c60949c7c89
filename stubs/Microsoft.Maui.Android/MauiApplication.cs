// Stand-in for MAUI's Android host classes MauiApplication and MauiAppCompatActivity.
using System;
using System.Linq;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.LifecycleEvents;

namespace Microsoft.Maui
{
    /// <summary>
    /// The Android application of a MAUI app: OnCreate builds the MauiApp and its application.
    /// </summary>
    public abstract class MauiApplication : global::Android.App.Application
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership)
        {
            Current = this;
        }

        public static MauiApplication Current { get; private set; }

        public IServiceProvider Services { get; private set; }

        public IApplication Application { get; private set; }

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            AndroidDispatcherProvider.EnsureCurrent();
            MauiApp oApp = CreateMauiApp();
            // Android's main thread after the build, which installs MAUI's own bridge for builds without a platform over it.
            Microsoft.Maui.ApplicationModel.AndroidEssentials.Init();
            Services = oApp.Services;
            Application = Services.GetRequiredService<IApplication>();
            base.OnCreate();
        }

        internal void InvokeLifecycleEvents<TDelegate>(string eventName, Action<TDelegate> invoke) where TDelegate : Delegate
        {
            ILifecycleEventService oEvents = Services?.GetService<ILifecycleEventService>();
            if (oEvents == null)
                return;
            foreach (TDelegate del in oEvents.GetEventDelegates<TDelegate>(eventName).ToList())
                invoke(del);
        }
    }

    /// <summary>
    /// The Android activity that shows the MAUI application's window (MauiWindow): it raises the
    /// Android lifecycle events and passes the activity's states on to the window (and so to the
    /// application's OnStart, OnSleep and OnResume).
    /// </summary>
    public class MauiAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        public MauiAppCompatActivity()
        {
        }

        AndroidWindowServices m_oWindowServices;

        /// <summary>
        /// The window the application created for this activity.
        /// </summary>
        public IWindow MauiWindow { get; private set; }

        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            MauiApplication oApp = MauiApplication.Current;
            if (oApp?.Application != null)
            {
                // The window gets a scope of the app's services as its MauiContext, and its handler.
                m_oWindowServices = new AndroidWindowServices(oApp.Services, this);
                MauiContext oContext = new MauiContext(m_oWindowServices);
                MauiWindow = oApp.Application.CreateWindow(new ActivationState(oContext));
                if (MauiWindow != null)
                {
                    AndroidWindowHandler oHandler = new AndroidWindowHandler();
                    oHandler.SetMauiContext(oContext);
                    MauiWindow.Handler = oHandler;
                }
                // The window's Created starts the application (Application.OnStart).
                MauiWindow?.Created();
            }
            oApp?.InvokeLifecycleEvents<AndroidLifecycle.OnCreate>(nameof(AndroidLifecycle.OnCreate), del => del(this, savedInstanceState));
        }

        protected override void OnStart()
        {
            base.OnStart();
            MauiApplication.Current?.InvokeLifecycleEvents<AndroidLifecycle.OnStart>(nameof(AndroidLifecycle.OnStart), del => del(this));
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            MauiWindow?.Resumed();
        }

        protected override void OnResume()
        {
            base.OnResume();
            MauiWindow?.Activated();
            MauiApplication.Current?.InvokeLifecycleEvents<AndroidLifecycle.OnResume>(nameof(AndroidLifecycle.OnResume), del => del(this));
        }

        protected override void OnPause()
        {
            MauiApplication.Current?.InvokeLifecycleEvents<AndroidLifecycle.OnPause>(nameof(AndroidLifecycle.OnPause), del => del(this));
            MauiWindow?.Deactivated();
            base.OnPause();
        }

        protected override void OnStop()
        {
            MauiApplication.Current?.InvokeLifecycleEvents<AndroidLifecycle.OnStop>(nameof(AndroidLifecycle.OnStop), del => del(this));
            MauiWindow?.Stopped();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            MauiApplication.Current?.InvokeLifecycleEvents<AndroidLifecycle.OnDestroy>(nameof(AndroidLifecycle.OnDestroy), del => del(this));
            MauiWindow?.Destroying();
            m_oWindowServices?.Dispose();
            base.OnDestroy();
        }

        protected override void OnNewIntent(global::Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            MauiApplication.Current?.InvokeLifecycleEvents<AndroidLifecycle.OnNewIntent>(nameof(AndroidLifecycle.OnNewIntent), del => del(this, intent));
        }
    }
}
