// Stand-in for Microsoft.Maui.Controls.Compatibility.Platform.Android: the legacy renderer bases the Android head's renderers derive from (nothing is drawn).
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using Microsoft.Maui.Controls;
using AView = Android.Views.View;
using AColor = Android.Graphics.Color;
using MColor = Microsoft.Maui.Graphics.Color;

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement NewElement { get; }
        public TElement OldElement { get; }
    }

    /// <summary>A renderer is an Android view group that follows its element's property changes.</summary>
    public abstract partial class VisualElementRenderer<TElement> : ViewGroup where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context ?? global::Android.App.Application.Context) { }

        public TElement Element { get; private set; }

        public void SetElement(TElement element)
        {
            TElement oOld = Element;
            if (oOld != null) oOld.PropertyChanged -= OnPropertyChangedHandler;
            Element = element;
            if (element != null) element.PropertyChanged += OnPropertyChangedHandler;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oOld, element));
        }

        void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs e) => OnElementPropertyChanged(sender, e);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) { }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null) Element.PropertyChanged -= OnPropertyChangedHandler;
            base.Dispose(disposing);
        }
    }

    /// <summary>A renderer whose native control (set by SetNativeControl) fills it.</summary>
    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : Microsoft.Maui.Controls.View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => null;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null) RemoveView(Control);
            Control = control;
            if (control != null) AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                TNativeView oControl = CreateNativeControl();
                if (oControl != null) SetNativeControl(oControl);
            }
        }
    }

    public class LabelRenderer : ViewRenderer<Label, global::Android.Widget.TextView>
    {
        public LabelRenderer(Context context) : base(context) { }

        protected override global::Android.Widget.TextView CreateNativeControl() => new global::Android.Widget.TextView(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement != null) Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Text is kept in step here; the library's LabelRenderer also applies the
            // element's colours, font and alignment.
            if (Control != null && e.PropertyName == Label.TextProperty.PropertyName) Control.Text = Element.Text;
        }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this MColor self)
        {
            self ??= Microsoft.Maui.Graphics.Colors.Transparent;
            self.ToRgba(out byte r, out byte g, out byte b, out byte a);
            return new AColor(r, g, b, a);
        }
    }
}
