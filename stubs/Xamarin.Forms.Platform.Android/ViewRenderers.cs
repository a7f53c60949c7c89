// Stand-in for Xamarin.Forms.Platform.Android's renderers of the built-in views that the heads derive from: each makes its Android control and copies the element's values into it.
using System.ComponentModel;
using Android.Content;
using Android.Util;
using AListView = Android.Widget.ListView;
using AProgressBar = Android.Widget.ProgressBar;
using ASwitch = Android.Widget.Switch;
using ATextView = Android.Widget.TextView;
using AEditText = Android.Widget.EditText;
using AImageView = Android.Widget.ImageView;
using ASeekBar = Android.Widget.SeekBar;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsTextView : ATextView
    {
        public FormsTextView(Context context) : base(context) { }
        public FormsTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FormsEditText : AEditText
    {
        public FormsEditText(Context context) : base(context) { }
        public FormsEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class EntryEditText : FormsEditText
    {
        public EntryEditText(Context context) : base(context) { }
    }

    public class LabelRenderer : ViewRenderer<Label, ATextView>
    {
        public LabelRenderer() { }
        public LabelRenderer(Context context) : base(context) { }
        protected override ATextView CreateNativeControl() => new FormsTextView(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null) Update();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Label.TextProperty.PropertyName || e.PropertyName == Label.TextColorProperty.PropertyName || e.PropertyName == Label.FontSizeProperty.PropertyName) Update();
        }

        /// <summary>
        /// Only Text, TextColor and FontSize are copied here, and FormattedText goes in as its
        /// plain string, not as styled spans as in Xamarin.Forms.
        /// </summary>
        void Update()
        {
            if (Control == null || Element == null) return;
            Control.Text = Element.Text ?? Element.FormattedText?.ToString();
            if (Element.TextColor != Color.Default) Control.SetTextColor(Element.TextColor.ToAndroid());
            Control.TextSize = (float)Element.FontSize;
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EntryEditText>
    {
        public EntryRenderer() { }
        public EntryRenderer(Context context) : base(context) { }
        protected override EntryEditText CreateNativeControl() => new EntryEditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control == null || e.NewElement == null) return;
            Control.Text = e.NewElement.Text;
            Control.Hint = e.NewElement.Placeholder;
            Control.TextChanged += (s, a) => { if (Element != null && Element.Text != Control.Text) ((IElementController)Element).SetValueFromRenderer(Entry.TextProperty, Control.Text); };
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control == null) return;
            if (e.PropertyName == Entry.TextProperty.PropertyName && Control.Text != Element.Text) Control.Text = Element.Text;
            else if (e.PropertyName == Entry.PlaceholderProperty.PropertyName) Control.Hint = Element.Placeholder;
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, AEditText>
    {
        public PickerRenderer() { }
        public PickerRenderer(Context context) : base(context) { }
        /// <summary>
        /// Tapping the field opens nothing in this stub, unlike Xamarin.Forms, which shows a dialog
        /// to choose an item; the date and time picker renderers below likewise show no dialog.
        /// </summary>
        protected override AEditText CreateNativeControl() => new FormsEditText(Context) { Focusable = false };

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            UpdateText();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName || e.PropertyName == Picker.TitleProperty.PropertyName) UpdateText();
        }

        void UpdateText()
        {
            if (Control == null || Element == null) return;
            Control.Hint = Element.Title;
            Control.Text = Element.SelectedIndex >= 0 && Element.SelectedIndex < Element.Items.Count ? Element.Items[Element.SelectedIndex] : null;
        }
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, AEditText>
    {
        public DatePickerRenderer() { }
        public DatePickerRenderer(Context context) : base(context) { }
        protected override AEditText CreateNativeControl() => new FormsEditText(Context) { Focusable = false };

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement != null) Control.Text = e.NewElement.Date.ToString(e.NewElement.Format);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null && (e.PropertyName == DatePicker.DateProperty.PropertyName || e.PropertyName == DatePicker.FormatProperty.PropertyName)) Control.Text = Element.Date.ToString(Element.Format);
        }
    }

    public class TimePickerRenderer : ViewRenderer<TimePicker, AEditText>
    {
        public TimePickerRenderer() { }
        public TimePickerRenderer(Context context) : base(context) { }
        protected override AEditText CreateNativeControl() => new FormsEditText(Context) { Focusable = false };

        protected override void OnElementChanged(ElementChangedEventArgs<TimePicker> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement != null) Control.Text = System.DateTime.Today.Add(e.NewElement.Time).ToString(e.NewElement.Format);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null && (e.PropertyName == TimePicker.TimeProperty.PropertyName || e.PropertyName == TimePicker.FormatProperty.PropertyName)) Control.Text = System.DateTime.Today.Add(Element.Time).ToString(Element.Format);
        }
    }

    public class ImageRenderer : ViewRenderer<Image, AImageView>
    {
        public ImageRenderer() { }
        public ImageRenderer(Context context) : base(context) { }
        /// <summary>
        /// The element's Source is never loaded into the ImageView here, unlike Xamarin.Forms, so
        /// the view stays empty.
        /// </summary>
        protected override AImageView CreateNativeControl() => new AImageView(Context);
    }

    public class ListViewRenderer : ViewRenderer<ListView, AListView>
    {
        public ListViewRenderer() { }
        public ListViewRenderer(Context context) : base(context) { }
        /// <summary>
        /// No adapter is set in this stub, so the element's items are never shown, unlike
        /// Xamarin.Forms.
        /// </summary>
        protected override AListView CreateNativeControl() => new AListView(Context);
    }

    public class SliderRenderer : ViewRenderer<Slider, ASeekBar>
    {
        public SliderRenderer() { }
        public SliderRenderer(Context context) : base(context) { }
        /// <summary>
        /// Value, Minimum and Maximum are not copied into the SeekBar here, and moving it does not
        /// update the element, unlike Xamarin.Forms.
        /// </summary>
        protected override ASeekBar CreateNativeControl() => new ASeekBar(Context);
    }

    public class SwitchRenderer : ViewRenderer<Switch, ASwitch>
    {
        public SwitchRenderer() { }
        public SwitchRenderer(Context context) : base(context) { }
        protected override ASwitch CreateNativeControl() => new ASwitch(Context);

        /// <summary>
        /// Later changes to IsToggled on the element are not passed to the control in this stub;
        /// only the value at attach time is copied.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);
            if (Control == null || e.NewElement == null) return;
            Control.Checked = e.NewElement.IsToggled;
            Control.CheckedChange += (s, a) => { if (Element != null) ((IElementController)Element).SetValueFromRenderer(Switch.IsToggledProperty, a.IsChecked); };
        }
    }

    public class ProgressBarRenderer : ViewRenderer<ProgressBar, AProgressBar>
    {
        public ProgressBarRenderer() { }
        public ProgressBarRenderer(Context context) : base(context) { }
        /// <summary>
        /// The element's Progress is never copied to the bar here, so it stays at zero, unlike
        /// Xamarin.Forms, which scales Progress onto this maximum.
        /// </summary>
        protected override AProgressBar CreateNativeControl() => new AProgressBar(Context) { Indeterminate = false, Max = 10000 };
    }

    public class WebViewRenderer : ViewRenderer<WebView, AWebView>
    {
        public WebViewRenderer() { }
        public WebViewRenderer(Context context) : base(context) { }
        protected override AWebView CreateNativeControl() => new AWebView(Context);
        protected virtual global::Android.Webkit.WebViewClient GetWebViewClient() => new global::Android.Webkit.WebViewClient();

        /// <summary>
        /// The source is loaded only when an element is attached; a later change to Source is not
        /// loaded in this stub, unlike Xamarin.Forms.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
            if (Control == null || e.NewElement == null) return;
            Control.SetWebViewClient(GetWebViewClient());
            if (e.NewElement.Source is UrlWebViewSource url && url.Url != null) Control.LoadUrl(url.Url);
            else if (e.NewElement.Source is HtmlWebViewSource html) Control.LoadDataWithBaseURL(html.BaseUrl, html.Html, "text/html", "UTF-8", null);
        }
    }

    public class BoxRenderer : VisualElementRenderer<BoxView>
    {
        public BoxRenderer() { }
        public BoxRenderer(Context context) : base(context) { }
    }

    public class PageRenderer : VisualElementRenderer<Page>
    {
        public PageRenderer() { }
        public PageRenderer(Context context) : base(context) { }

        protected override void OnAttachedToWindow() { base.OnAttachedToWindow(); Element?.SendAppearing(); }
        protected override void OnDetachedFromWindow() { base.OnDetachedFromWindow(); Element?.SendDisappearing(); }
    }
}
