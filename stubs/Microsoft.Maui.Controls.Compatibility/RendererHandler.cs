// Stand-in for Microsoft.Maui.Controls.Compatibility's renderer-as-handler: a legacy renderer is a MAUI view handler, so ConfigureMauiHandlers' AddHandler takes it and a shown element gets it.
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
    public abstract partial class VisualElementRenderer<TElement> : IViewHandler
    {
        IMauiContext m_oMauiContext;

        object IElementHandler.PlatformView => this;

        IElement IElementHandler.VirtualView => Element;

        IView IViewHandler.VirtualView => Element;

        bool IViewHandler.HasContainer { get => false; set { } }

        object IViewHandler.ContainerView => null;

        IMauiContext IElementHandler.MauiContext => m_oMauiContext;

        void IElementHandler.SetMauiContext(IMauiContext mauiContext) => m_oMauiContext = mauiContext;

        void IElementHandler.SetVirtualView(IElement view) => SetElement((TElement)view);

        /// <summary>The renderer follows its element's PropertyChanged (SetElement), which reports each change already.</summary>
        void IElementHandler.UpdateValue(string property) { }

        void IElementHandler.Invoke(string command, object args) { }

        /// <summary>Nothing is measured here (as for a view without a handler).</summary>
        Size IViewHandler.GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;

        void IViewHandler.PlatformArrange(Rect frame) { }

        void IElementHandler.DisconnectHandler()
        {
            if (Element != null) Element.PropertyChanged -= OnPropertyChangedHandler;
        }
    }
}
