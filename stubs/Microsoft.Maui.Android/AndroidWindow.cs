// Stand-in for the window part of MAUI's Android platform: an activity's window scope (its MauiContext) and the window's handler.
using System;
using Android.App;
using Android.Content;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace Microsoft.Maui
{
    /// <summary>
    /// The services of an activity's window: a scope of the app's services with what Android's platform adds to it, the
    /// activity (as Context and Activity) and MAUI's AnimationManager with a ticker on the main looper.
    /// </summary>
    public sealed class AndroidWindowServices : IServiceProvider, IDisposable
    {
        readonly IServiceScope m_oScope;
        readonly Activity m_oActivity;
        readonly Lazy<AnimationManager> m_oAnimationManager = new Lazy<AnimationManager>(() => new AnimationManager(new AndroidTicker()));

        public AndroidWindowServices(IServiceProvider oServices, Activity oActivity)
        {
            m_oScope = oServices.CreateScope();
            m_oActivity = oActivity;
        }

        public object GetService(Type tService)
        {
            if (tService == typeof(Context) || tService == typeof(Activity))
                return m_oActivity;
            if (tService == typeof(IAnimationManager))
                return m_oAnimationManager.Value;
            return m_oScope.ServiceProvider.GetService(tService);
        }

        public void Dispose() => m_oScope.Dispose();
    }

    /// <summary>
    /// The handler of an activity's window (the activity is its platform window). When the window shows a page, and when a
    /// view is added below it, each element whose type the app maps to a handler of its own gets it through the window's
    /// MauiContext (ToHandler); MAUI's own handlers draw nothing here, so the elements only they would draw get none.
    /// </summary>
    public class AndroidWindowHandler : WindowHandler
    {
        public static new IPropertyMapper<IWindow, IWindowHandler> Mapper = new PropertyMapper<IWindow, IWindowHandler>(WindowHandler.Mapper)
        {
            [nameof(IWindow.Content)] = MapContent
        };

        public AndroidWindowHandler() : base(Mapper)
        {
        }

        protected override object CreatePlatformElement() => MauiContext.Services.GetService(typeof(Activity));

        protected override void ConnectHandler(object platformView)
        {
            base.ConnectHandler(platformView);
            if (VirtualView is Element oWindow)
                oWindow.DescendantAdded += OnDescendantAdded;
        }

        protected override void DisconnectHandler(object platformView)
        {
            if (VirtualView is Element oWindow)
                oWindow.DescendantAdded -= OnDescendantAdded;
            base.DisconnectHandler(platformView);
        }

        public static new void MapContent(IWindowHandler handler, IWindow window)
        {
            if (window.Content is not Element oPage)
                return;
            SetHandler(oPage, handler.MauiContext);
            foreach (Element oElement in ((IElementController)oPage).Descendants())
                SetHandler(oElement, handler.MauiContext);
        }

        void OnDescendantAdded(object sender, ElementEventArgs e) => SetHandler(e.Element, MauiContext);

        static void SetHandler(Element oElement, IMauiContext oContext)
        {
            Type tHandler = oContext.Handlers.GetHandlerType(oElement.GetType());
            if (tHandler == null || tHandler.Assembly == typeof(WindowHandler).Assembly || tHandler.Assembly == typeof(Element).Assembly)
                return;
            ((IElement)oElement).ToHandler(oContext);
        }
    }
}
