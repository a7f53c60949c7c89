// Stand-in for Xamarin.Forms.Platform.Android's renderer layer: the IVisualElementRenderer contract (in the shape the heads implement), renderer bases, Platform's renderer registry and RendererFactory. Nothing is drawn here.
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Views;
using AView = Android.Views.View;
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        VisualElementTracker Tracker { get; }
        ViewGroup ViewGroup { get; }
        event EventHandler<VisualElementChangedEventArgs> ElementChanged;
        SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);
        void SetElement(VisualElement element);
        void UpdateLayout();
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement NewElement { get; }
        public TElement OldElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
    }

    /// <summary>Keeps the renderer's native view in step with its element: bounds (in pixels), visibility and opacity.</summary>
    public class VisualElementTracker : IDisposable
    {
        readonly IVisualElementRenderer _renderer;
        VisualElement _element;

        public VisualElementTracker(IVisualElementRenderer renderer)
        {
            _renderer = renderer ?? throw new ArgumentNullException(nameof(renderer));
            renderer.ElementChanged += OnElementChanged;
            Attach(renderer.Element);
        }

        void OnElementChanged(object sender, VisualElementChangedEventArgs e) => Attach(e.NewElement);

        void Attach(VisualElement element)
        {
            if (_element != null) _element.PropertyChanged -= OnPropertyChanged;
            _element = element;
            if (_element != null) { _element.PropertyChanged += OnPropertyChanged; UpdateState(); }
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName || e.PropertyName == VisualElement.OpacityProperty.PropertyName) UpdateState();
        }

        /// <summary>
        /// Only visibility and opacity are copied here; the Xamarin.Forms tracker also applies the
        /// element's rotation, scale, translation and anchor to the native view.
        /// </summary>
        void UpdateState()
        {
            var view = _renderer.ViewGroup;
            if (view == null || _element == null) return;
            view.Visibility = _element.IsVisible ? ViewStates.Visible : ViewStates.Invisible;
            view.Alpha = (float)_element.Opacity;
        }

        public void UpdateLayout()
        {
            var view = _renderer.ViewGroup;
            if (view == null || _element == null) return;
            var d = (Forms.Context?.Resources ?? global::Android.Content.Res.Resources.System).DisplayMetrics.Density;
            var b = _element.Bounds;
            view.Layout((int)(b.X * d), (int)(b.Y * d), (int)((b.X + b.Width) * d), (int)((b.Y + b.Height) * d));
        }

        public void Dispose()
        {
            _renderer.ElementChanged -= OnElementChanged;
            Attach(null);
        }
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        VisualElementTracker _tracker;

        protected VisualElementRenderer() : this(Forms.Context) { }
        protected VisualElementRenderer(Context context) : base(context ?? Forms.Context) { }

        public TElement Element { get; private set; }
        VisualElement IVisualElementRenderer.Element => Element;
        public VisualElementTracker Tracker => _tracker;
        public ViewGroup ViewGroup => this;

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;
        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChangedGeneric;
        public event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            if (!(element is TElement typed)) throw new ArgumentException("Element is not of type " + typeof(TElement), nameof(element));
            SetElement(typed);
        }

        /// <summary>
        /// In this stub only the element itself is attached; Xamarin.Forms' SetElement also creates
        /// and adds renderers for the element's children, which does not happen here.
        /// </summary>
        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnPropertyChangedHandler;
            Element = element;
            if (element != null)
            {
                element.PropertyChanged += OnPropertyChangedHandler;
                Platform.SetRenderer(element, this);
            }
            _tracker ??= new VisualElementTracker(this);
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(old, element));
        }

        void OnPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            OnElementPropertyChanged(sender, e);
            ElementPropertyChanged?.Invoke(this, e);
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) => ElementChangedGeneric?.Invoke(this, e);

        /// <summary>
        /// Only a BackgroundColor change is acted on in this stub, while the Xamarin.Forms renderer
        /// base also reacts to other element properties such as InputTransparent.
        /// </summary>
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName) UpdateBackgroundColor();
        }

        protected virtual void UpdateBackgroundColor()
        {
            if (Element != null && Element.BackgroundColor != Color.Default) SetBackgroundColor(Element.BackgroundColor.ToAndroid());
        }

        public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            Measure(widthConstraint, heightConstraint);
            return new SizeRequest(new Size(MeasuredWidth, MeasuredHeight), new Size(MinimumWidth, MinimumHeight));
        }

        public void UpdateLayout() => Tracker?.UpdateLayout();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _tracker?.Dispose();
                _tracker = null;
                if (Element != null) { Element.PropertyChanged -= OnPropertyChangedHandler; Platform.SetRenderer(Element, null); }
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer : ViewRenderer<View, AView>
    {
        protected ViewRenderer() { }
        protected ViewRenderer(Context context) : base(context) { }
    }

    /// <summary>A renderer whose native control (set by SetNativeControl) fills it.</summary>
    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer() { }
        protected ViewRenderer(Context context) : base(context) { }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => null;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null) RemoveView(Control);
            Control = control;
            if (control != null) { if (control.Parent is ViewGroup p) p.RemoveView(control); AddView(control, LayoutParams.MatchParent, LayoutParams.MatchParent); }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                var control = CreateNativeControl();
                if (control != null) SetNativeControl(control);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) => Control?.Layout(0, 0, r - l, b - t);

        protected override void Dispose(bool disposing)
        {
            if (disposing && Control != null) { RemoveView(Control); Control.Dispose(); Control = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>The renderer of elements that have no renderer of their own.</summary>
    public class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer() { }
        public DefaultRenderer(Context context) : base(context) { }
    }

    public static class RendererFactory
    {
        [Obsolete("Use Platform.CreateRendererWithContext")]
        public static IVisualElementRenderer GetRenderer(VisualElement view) => Platform.CreateRenderer(view);
    }

    /// <summary>
    /// Holds the page the activity shows and each element's renderer. No native tree is built for the page
    /// (nothing is drawn here), but what the renderers would do for the app happens: the elements shown are
    /// platform-enabled, pages get Appearing/Disappearing as they are shown, pushed, popped or presented modally,
    /// and DisplayAlert/DisplayActionSheet show an Android dialog whose buttons give the answer.
    /// </summary>
    public partial class Platform : IDisposable
    {
        public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null,
            propertyChanged: (bindable, oldValue, newValue) => { if (bindable is VisualElement ve) ve.IsPlatformEnabled = newValue != null; });

        readonly System.Collections.Generic.HashSet<NavigationPage> _navigationPages = new System.Collections.Generic.HashSet<NavigationPage>();
        Application _application;

        public Platform(Context context)
        {
            Context = context;
            MessagingCenter.Subscribe<Page, Internals.AlertArguments>(this, Page.AlertSignalName, (page, args) => ShowAlert(args));
            MessagingCenter.Subscribe<Page, Internals.ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) => ShowActionSheet(args));
        }

        public Context Context { get; }
        public Page Page { get; private set; }

        public void SetPage(Page newRoot)
        {
            if (newRoot == Page) return;
            var old = Page;
            Page = newRoot;
            Track(Application.Current);
            if (newRoot != null) Enable(newRoot);
            old?.SendDisappearing();
            newRoot?.SendAppearing();
        }

        void Track(Application application)
        {
            if (application == _application) return;
            if (_application != null)
            {
                _application.DescendantAdded -= OnDescendantAdded;
                _application.ModalPushing -= OnModalPushing;
                _application.ModalPushed -= OnModalPushed;
                _application.ModalPopped -= OnModalPopped;
            }
            _application = application;
            if (application == null) return;
            application.DescendantAdded += OnDescendantAdded;
            application.ModalPushing += OnModalPushing;
            application.ModalPushed += OnModalPushed;
            application.ModalPopped += OnModalPopped;
        }

        void OnDescendantAdded(object sender, ElementEventArgs e) => Enable(e.Element);

        /// <summary>Marks the element and its descendants as shown by the platform; follows its navigation pages.</summary>
        void Enable(Element element)
        {
            foreach (var e in new[] { element }.Concat(element.Descendants()))
            {
                if (e is VisualElement ve) ve.IsPlatformEnabled = true;
                if (e is NavigationPage nav && _navigationPages.Add(nav))
                {
                    nav.Pushed += (s, a) => { var stack = nav.Navigation.NavigationStack; if (stack.Count > 1) stack[stack.Count - 2].SendDisappearing(); Enable(a.Page); a.Page.SendAppearing(); };
                    nav.Popped += (s, a) => { a.Page.SendDisappearing(); nav.CurrentPage?.SendAppearing(); };
                    nav.PoppedToRoot += (s, a) => { (a as PoppedToRootEventArgs)?.PoppedPages.LastOrDefault()?.SendDisappearing(); nav.CurrentPage?.SendAppearing(); };
                }
            }
        }

        Page TopPage => Page?.Navigation.ModalStack.LastOrDefault() ?? Page;

        void OnModalPushing(object sender, ModalPushingEventArgs e) => TopPage?.SendDisappearing();
        void OnModalPushed(object sender, ModalPushedEventArgs e) { Enable(e.Modal); e.Modal.SendAppearing(); }
        void OnModalPopped(object sender, ModalPoppedEventArgs e) { e.Modal.SendDisappearing(); TopPage?.SendAppearing(); }

        void ShowAlert(Internals.AlertArguments arguments)
        {
            var builder = new global::Android.App.AlertDialog.Builder(Context);
            builder.SetTitle(arguments.Title);
            builder.SetMessage(arguments.Message);
            if (arguments.Accept != null) builder.SetPositiveButton(arguments.Accept, (s, e) => arguments.SetResult(true));
            builder.SetNegativeButton(arguments.Cancel, (s, e) => arguments.SetResult(false));
            builder.Show();
        }

        void ShowActionSheet(Internals.ActionSheetArguments arguments)
        {
            var buttons = arguments.Buttons?.ToArray() ?? new string[0];
            var builder = new global::Android.App.AlertDialog.Builder(Context);
            builder.SetTitle(arguments.Title);
            builder.SetItems(buttons, (s, e) => arguments.SetResult(buttons[e.Which]));
            if (arguments.Cancel != null) builder.SetPositiveButton(arguments.Cancel, (s, e) => arguments.SetResult(arguments.Cancel));
            if (arguments.Destruction != null) builder.SetNegativeButton(arguments.Destruction, (s, e) => arguments.SetResult(arguments.Destruction));
            builder.Show();
        }

        public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable?.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);

        /// <summary>The registered renderer of the element's type (a Context constructor first), or DefaultRenderer; set to the element.</summary>
        public static IVisualElementRenderer CreateRenderer(VisualElement element) => CreateRendererWithContext(element, Forms.Context);

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var type = Internals.Registrar.Registered.GetHandlerTypeForObject(element);
            IVisualElementRenderer renderer = null;
            if (type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type))
            {
                var ctor = type.GetConstructor(new[] { typeof(Context) });
                renderer = (IVisualElementRenderer)(ctor != null ? ctor.Invoke(new object[] { context }) : Activator.CreateInstance(type));
            }
            renderer ??= new DefaultRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }

        /// <summary>The renderer's measure if the element has one; else no size (nothing is measured here).</summary>
        public static SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var renderer = GetRenderer(view);
            if (renderer == null) return new SizeRequest(Size.Zero);
            var d = (Forms.Context?.Resources ?? global::Android.Content.Res.Resources.System).DisplayMetrics.Density;
            int Spec(double c) => double.IsPositiveInfinity(c) ? MeasureSpecFactory.MakeUnspecified() : MeasureSpecFactory.MakeAtMost((int)(c * d));
            var r = renderer.GetDesiredSize(Spec(widthConstraint), Spec(heightConstraint));
            return new SizeRequest(new Size(r.Request.Width / d, r.Request.Height / d), new Size(r.Minimum.Width / d, r.Minimum.Height / d));
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, Internals.AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, Internals.ActionSheetArguments>(this, Page.ActionSheetSignalName);
            Track(null);
            Page = null;
        }

        static class MeasureSpecFactory
        {
            public static int MakeUnspecified() => AView.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            public static int MakeAtMost(int size) => AView.MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.AtMost);
        }
    }

    public static class ColorExtensions
    {
        /// <summary>The colour as Android's ARGB; Color.Default gives transparent.</summary>
        public static AColor ToAndroid(this Color self)
        {
            if (self == Color.Default) return AColor.Transparent;
            static int C(double v) => (int)Math.Round(Math.Max(0, Math.Min(1, v)) * 255);
            return new AColor(C(self.R), C(self.G), C(self.B), C(self.A));
        }

        public static AColor ToAndroid(this Color self, Color defaultColor) => self == Color.Default ? defaultColor.ToAndroid() : self.ToAndroid();

        public static Color ToColor(this AColor color) => Color.FromRgba(color.R, color.G, color.B, color.A);
    }

    /// <summary>Drawables of the app by file name, from its Resources folder (drawable*, mipmap*); a name the Resource class lacks gives null.</summary>
    public static class ResourceManager
    {
        /// <summary>
        /// Nothing in this stub reads this property; names are resolved through
        /// Resources.ResourceId, whereas Xamarin.Forms looks the name up by reflection on this
        /// class.
        /// </summary>
        public static Type DrawableClass { get; set; }

        public static global::Android.Graphics.Drawables.Drawable GetDrawable(this global::Android.Content.Res.Resources resource, string name)
        {
            var id = GetDrawableByName(name);
            if (id == 0)
            {
                global::Android.Util.Log.Warn("Xamarin.Forms", $"Could not load image named: {name}");
                return null;
            }
            var file = global::Android.Content.Res.Resources.ResourceFile(id);
            var bitmap = file != null ? global::Android.Graphics.BitmapFactory.DecodeFile(file) : null;
            if (bitmap == null) throw new global::Android.Content.Res.Resources.NotFoundException("Drawable " + name);
            return new global::Android.Graphics.Drawables.BitmapDrawable(resource, bitmap);
        }

        public static global::Android.Graphics.Bitmap GetBitmap(this global::Android.Content.Res.Resources resource, string name) =>
            ((global::Android.Graphics.Drawables.BitmapDrawable)GetDrawable(resource, name)).Bitmap;

        /// <summary>The Resource.Drawable id of the file name (extension dropped, as aapt names it), or 0.</summary>
        public static int GetDrawableByName(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            var n = System.IO.Path.GetFileNameWithoutExtension(name).Replace('-', '_');
            var id = global::Android.Content.Res.Resources.ResourceId("drawable", n);
            return id != 0 ? id : global::Android.Content.Res.Resources.ResourceId("mipmap", n);
        }
    }
}
