/*
 * Android application class that builds the MAUI app from two tables pairing cross-platform
 * control or effect types with their Android handler, renderer or effect types, and hands both to
 * MauiProgram.CreateMauiApp. It also registers itself for activity lifecycle callbacks in OnCreate
 * and unregisters in OnTerminate, though every callback body is empty, so registration currently
 * has no effect on behaviour.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Platforms.Android.Controls;
using CarouselView.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace Syrovex.NewsApp
{
    [Application]
    public class MainApplication : MauiApplication, Android.App.Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// The .NET Android runtime uses this constructor to wrap the Java-side application object;
        /// the handle and ownership are passed straight to the base class.
        /// </summary>
        public MainApplication (IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        protected override MauiApp CreateMauiApp()
        {
            // Each tuple pairs a shared view type with the Android type meant to draw it; the list
            // mixes app-defined controls with built-in MAUI ones such as Slider, Switch, WebView,
            // Picker and ProgressBar, so an entry here can affect every use of that standard
            // control.
            List<(Type View, Type Renderer)> oControlRenderer = new List<(Type View, Type Renderer)> ()
            {
                        (typeof (CAutoFitLabel), typeof (CAutoFitLabelHandler)),
                        (typeof (CarouselViewControl), typeof (AccessibleCarouselViewRenderer)),
                        (typeof (ExtendedWebView), typeof (ExtendedWebViewRenderer)),
                        (typeof (GradientView), typeof (GradientViewRenderer)),
                        (typeof (PdfView), typeof (PdfViewHandler)),
                        (typeof (PortalWebView), typeof (PortalWebViewRenderer)),
                        (typeof (CVideoView), typeof (CVideoViewRenderer)),
                        (typeof (Microsoft.Maui.Controls.CarouselView), typeof(ZoomableCarouselViewHandler)),
                        (typeof (Slider), typeof (ColoredSliderRenderer)),
                        (typeof (Switch), typeof (ColoredSwitchRenderer)),
                        (typeof (WebView), typeof (CommonWebViewRenderer)),
                        (typeof (Picker), typeof (CustomPickerRenderer)),
                        (typeof (LongLabel), typeof (LongLabelRenderer)),
                        (typeof (ProgressBar), typeof (NewsAppProgressBarRenderer)),
                        (typeof (TapBoxView), typeof (TapBoxViewRenderer))
            };

            // The first pair is fully qualified because the shared effect and its Android
            // implementation are both named HideAccessibilityEffect in different namespaces.
            List<(Type View, Type Renderer)> oEffectRenderer = new List<(Type View, Type Renderer)> ()
            {
                        (typeof (Syrovex.NewsApp.Controls.HideFromAccessibilityEffect.HideAccessibilityEffect), typeof (Syrovex.NewsApp.Droid.Controls.HideAccessibilityEffect)),
                        (typeof (SelectedAccessibilityEffect), typeof (IsSelectedAccessibilityEffect))
            };

            // MauiProgram decides how these pairs are registered; this method only supplies them.
            return MauiProgram.CreateMauiApp(oControlRenderer, oEffectRenderer);
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Passing this makes the empty callbacks below receive lifecycle events for every
            // activity in the process.
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();

            UnregisterActivityLifecycleCallbacks(this);
        }

        /// <summary>
        /// The callback bodies exist only because IActivityLifecycleCallbacks requires every member
        /// to be implemented.
        /// </summary>
        public void OnActivityCreated(Activity oActivity, Bundle oBundle)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity oActivity)
        {
        }

        public void OnActivityResumed(Activity oActivity)
        {
        }

        public void OnActivitySaveInstanceState(Activity oActivity, Bundle oOutState)
        {
        }

        public void OnActivityStarted(Activity oActivity)
        {
        }

        public void OnActivityStopped(Activity oActivity)
        {
        }
    }
}
