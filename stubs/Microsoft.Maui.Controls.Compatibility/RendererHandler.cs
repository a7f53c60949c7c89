// Stand-in for Microsoft.Maui.Controls.Compatibility's renderer-as-handler: a legacy renderer is a MAUI element handler, so ConfigureMauiHandlers' AddHandler takes it.
using System.ComponentModel;
using Microsoft.Maui;

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
    public abstract partial class VisualElementRenderer<TElement> : IElementHandler
    {
        IMauiContext m_oMauiContext;

        object IElementHandler.PlatformView => this;

        IElement IElementHandler.VirtualView => Element;

        IMauiContext IElementHandler.MauiContext => m_oMauiContext;

        void IElementHandler.SetMauiContext(IMauiContext mauiContext) => m_oMauiContext = mauiContext;

        void IElementHandler.SetVirtualView(IElement view) => SetElement((TElement)view);

        void IElementHandler.UpdateValue(string property) => OnElementPropertyChanged(Element, new PropertyChangedEventArgs(property));

        void IElementHandler.Invoke(string command, object args) { }

        void IElementHandler.DisconnectHandler()
        {
            if (Element != null) Element.PropertyChanged -= OnPropertyChangedHandler;
        }
    }
}
