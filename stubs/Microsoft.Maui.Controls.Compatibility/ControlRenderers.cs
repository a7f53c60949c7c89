// Stand-in for Microsoft.Maui.Controls.Compatibility.Platform.Android's control renderers (slider, switch, picker, progress bar, web view, box) the Android head derives from; nothing is drawn.
using System.ComponentModel;
using Android.Content;
using Microsoft.Maui.Controls;
using ASwitch = Android.Widget.Switch;
using AProgressBar = Android.Widget.ProgressBar;
using AWebView = Android.Webkit.WebView;

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
    public class SliderRenderer : ViewRenderer<Slider, global::Android.Widget.SeekBar>
    {
        public SliderRenderer(Context context) : base(context) { }

        /// <summary>
        /// Only an empty SeekBar is made; unlike the library's renderer, the element's Minimum,
        /// Maximum and Value are never copied to it.
        /// </summary>
        protected override global::Android.Widget.SeekBar CreateNativeControl() => new global::Android.Widget.SeekBar(Context);
    }

    /// <summary>The native switch follows the element's IsToggled.</summary>
    public class SwitchRenderer : ViewRenderer<Switch, ASwitch>
    {
        public SwitchRenderer(Context context) : base(context) { }

        protected override ASwitch CreateNativeControl() => new ASwitch(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement != null) Control.Checked = e.NewElement.IsToggled;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null && e.PropertyName == Switch.IsToggledProperty.PropertyName) Control.Checked = Element.IsToggled;
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, global::Android.Widget.EditText>
    {
        public PickerRenderer(Context context) : base(context) { }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);
    }

    public class ProgressBarRenderer : ViewRenderer<ProgressBar, AProgressBar>
    {
        public ProgressBarRenderer(Context context) : base(context) { }

        protected override AProgressBar CreateNativeControl() => new AProgressBar(Context) { Indeterminate = false };
    }

    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer(Context context) : base(context) { }

        protected override AWebView CreateNativeControl() => new AWebView(Context);

        /// <summary>
        /// Nothing here calls this, so the WebView gets no client; the library's renderer installs
        /// the client it returns.
        /// </summary>
        protected virtual global::Android.Webkit.WebViewClient GetWebViewClient() => new global::Android.Webkit.WebViewClient();
    }

    public class BoxRenderer : VisualElementRenderer<BoxView>
    {
        public BoxRenderer(Context context) : base(context) { }
    }
}
