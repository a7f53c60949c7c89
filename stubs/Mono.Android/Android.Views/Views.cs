// Stand-in for Mono.Android's Android.Views: a view tree (children, ids, tags, visibility, layout params, events) with no drawing; windows, inflater, gestures, motion events, input methods.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int)0x80000000) }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterHorizontal = 1, CenterVertical = 16, Center = 17,
        FillHorizontal = 7, FillVertical = 112, Fill = 119, Start = 8388611, End = 8388613,
    }

    public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }

    public enum ImportantForAccessibility { Auto = 0, Yes = 1, No = 2, NoHideDescendants = 4 }

    [Flags]
    public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, Immersive = 2048, ImmersiveSticky = 4096, LightStatusBar = 8192 }

    [Flags]
    public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, ForceNotFullscreen = 2048, TranslucentStatus = 0x04000000, DrawsSystemBarBackgrounds = unchecked((int)0x80000000), Secure = 8192 }

    public enum DescendantFocusability { BeforeDescendants = 0x20000, AfterDescendants = 0x40000, BlockDescendants = 0x60000 }

    public enum LayoutDirection { Ltr = 0, Rtl = 1, Inherit = 2, Locale = 3 }

    public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

    public partial interface IViewParent
    {
        IViewParent Parent { get; }
        void RequestLayout();
    }

    public partial interface IMenu { }

    public partial interface IMenuItem { int ItemId { get; } }

    public partial class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void SetTheme(int resid) { }
    }

    /// <summary>A view: its place in the tree, id, tag, visibility, size and listeners; nothing is drawn.</summary>
    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set and style arguments are ignored, so attributes such as an id or
        /// padding are not applied; Android reads them from attrs.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }
        public Android.Content.Res.Resources Resources => (Context ?? Android.App.Application.Context).Resources;
        public virtual bool Selected { get; set; }
        public virtual bool Activated { get; set; }
        public virtual int Id { get; set; } = NoId;
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Clickable { get; set; }
        public virtual bool LongClickable { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool FocusableInTouchMode { get; set; }
        public virtual bool SaveEnabled { get; set; } = true;
        public virtual bool KeepScreenOn { get; set; }
        public virtual bool VerticalScrollBarEnabled { get; set; } = true;
        public virtual bool HorizontalScrollBarEnabled { get; set; } = true;
        public virtual float Alpha { get; set; } = 1f;
        public virtual float PivotX { get; set; }
        public virtual float PivotY { get; set; }
        public virtual float RotationX { get; set; }
        public virtual float RotationY { get; set; }
        public virtual float Rotation { get; set; }
        public virtual float ScaleX { get; set; } = 1f;
        public virtual float ScaleY { get; set; } = 1f;
        public virtual float TranslationX { get; set; }
        public virtual float TranslationY { get; set; }
        public virtual float Elevation { get; set; }
        public virtual float GetX() => Left + TranslationX;
        public virtual float GetY() => Top + TranslationY;
        public virtual void SetX(float x) => TranslationX = x - Left;
        public virtual void SetY(float y) => TranslationY = y - Top;
        public virtual int Left { get; set; }
        public virtual int Top { get; set; }
        public virtual int Right { get; set; }
        public virtual int Bottom { get; set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public virtual int ScrollX { get; set; }
        public virtual int ScrollY { get; set; }
        public virtual int MinimumWidth { get; set; }
        public virtual int MinimumHeight { get; set; }
        public virtual string ContentDescription { get; set; }
        public virtual ImportantForAccessibility ImportantForAccessibility { get; set; }
        public virtual StatusBarVisibility SystemUiVisibility { get; set; }
        public virtual Drawable Background { get; set; }
        public virtual TextAlignment TextAlignment { get; set; }
        public virtual LayoutDirection LayoutDirection { get; set; }
        public bool IsFocused { get; private set; }
        public virtual bool HasFocus => IsFocused;
        public bool IsAttachedToWindow { get; internal set; }
        public IBinder WindowToken => IsAttachedToWindow ? s_windowToken : null;
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        public IOnFocusChangeListener OnFocusChangeListener { get; set; }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
        /// <summary>
        /// Each call makes a new animator here; Android keeps one animator per view and returns it
        /// from every call.
        /// </summary>
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        static readonly IBinder s_windowToken = new Binder();

        IOnTouchListener _touchListener;
        IOnClickListener _clickListener;

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
        public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;
        public event EventHandler<KeyEventArgs> KeyPress;

        public void SetOnTouchListener(IOnTouchListener l) => _touchListener = l;
        public void SetOnClickListener(IOnClickListener l) => _clickListener = l;

        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        /// <summary>
        /// The resource is ignored and Background is left as it was; Android loads the drawable
        /// resource and sets it.
        /// </summary>
        public virtual void SetBackgroundResource(int resid) { }
        public virtual void SetBackground(Drawable background) => Background = background;
        public virtual void SetBackgroundDrawable(Drawable background) => Background = background;
        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public virtual void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;
        public virtual void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
        public void SetWillNotDraw(bool willNotDraw) { }
        public void SetLayerType(LayerType layerType, Paint paint) { }
        public virtual void Invalidate() { }
        public virtual void PostInvalidate() { }
        public virtual void RequestLayout() => Parent?.RequestLayout();
        public void ForceLayout() { }
        /// <summary>
        /// Focus is granted even to a view that is not focusable or not visible, and any view
        /// already focused keeps its focus; Android refuses such views and takes focus from the
        /// previous holder.
        /// </summary>
        public virtual bool RequestFocus() { SetFocus(true); return true; }
        public virtual void ClearFocus() => SetFocus(false);

        void SetFocus(bool focus)
        {
            if (IsFocused == focus) return;
            IsFocused = focus;
            OnFocusChanged(focus, FocusSearchDirection.Forward, null);
            OnFocusChangeListener?.OnFocusChange(this, focus);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(focus));
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect) { }

        /// <summary>Removes the view from its parent, if any.</summary>
        public void RemoveFromParent() => (Parent as ViewGroup)?.RemoveView(this);

        /// <summary>
        /// An id of NoId matches a view whose Id was never set, and a group returns itself for it;
        /// Android returns null for NoId.
        /// </summary>
        public virtual View FindViewById(int id) => id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        /// <summary>
        /// Only this view is checked, in a ViewGroup too; Android's lookup also searches the
        /// group's descendants.
        /// </summary>
        public View FindViewWithTag(Java.Lang.Object tag) => Equals(Tag, tag) ? this : null;

        /// <summary>
        /// Actions go to the main looper even while the view is detached; Android holds them until
        /// the view is attached to a window.
        /// </summary>
        public bool Post(Action action) => new Handler(Looper.MainLooper).Post(action);
        public bool PostDelayed(Action action, long delayMillis) => new Handler(Looper.MainLooper).PostDelayed(action, delayMillis);

        public bool PerformClick()
        {
            _clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return _clickListener != null || Click != null;
        }

        public bool PerformLongClick()
        {
            var e = new LongClickEventArgs(true);
            LongClick?.Invoke(this, e);
            return LongClick != null;
        }

        /// <summary>Delivers a touch as Android does: the touch listener, then Touch handlers, else OnTouchEvent (an Up is a click).</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            // Enabled is not checked anywhere in touch handling here; Android skips the touch
            // listener of a disabled view, and a disabled clickable view consumes the touch
            // without clicking.
            if (_touchListener != null && _touchListener.OnTouch(this, e)) return true;
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // An Up alone clicks here, and a Down returns false even on a clickable view; Android
            // consumes the Down of a clickable view and clicks only on an Up that ends a press
            // inside it.
            if (e.Action == MotionEventActions.Up && (Clickable || Click != null || _clickListener != null)) return PerformClick();
            return false;
        }

        public virtual bool DispatchKeyEvent(KeyEvent e) => false;
        protected virtual bool DispatchHoverEvent(MotionEvent e) => false;
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(GetDefaultSize(MinimumWidth, widthMeasureSpec), GetDefaultSize(MinimumHeight, heightMeasureSpec));

        public static int GetDefaultSize(int size, int measureSpec) =>
            MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            int ow = Width, oh = Height;
            Left = l; Top = t; Right = r; Bottom = b;
            if (changed && (ow != Width || oh != Height)) OnSizeChanged(Width, Height, ow, oh);
            OnLayout(changed, l, t, r, b);
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b));
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnDraw(Canvas canvas) { }
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();
        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { }
        public virtual void ScrollTo(int x, int y) { int ox = ScrollX, oy = ScrollY; ScrollX = x; ScrollY = y; OnScrollChanged(x, y, ox, oy); }

        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }

        internal virtual void DispatchAttached(bool attached)
        {
            if (IsAttachedToWindow == attached) return;
            IsAttachedToWindow = attached;
            if (attached) { OnAttachedToWindow(); ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs(this)); }
            else { OnDetachedFromWindow(); ViewDetachedFromWindow?.Invoke(this, new ViewDetachedFromWindowEventArgs(this)); }
        }

        public partial interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
        public partial interface IOnClickListener { void OnClick(View v); }
        public partial interface IOnFocusChangeListener { void OnFocusChange(View v, bool hasFocus); }
        public partial interface IOnLayoutChangeListener { void OnLayoutChange(View v, int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom); }

        public static partial class MeasureSpec
        {
            const int ModeMask = unchecked((int)0xC0000000);
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }

        public partial class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public partial class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public partial class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

        public partial class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public partial class ViewAttachedToWindowEventArgs : EventArgs
        {
            public ViewAttachedToWindowEventArgs(View attachedView) { AttachedView = attachedView; }
            public View AttachedView { get; }
        }

        public partial class ViewDetachedFromWindowEventArgs : EventArgs
        {
            public ViewDetachedFromWindowEventArgs(View detachedView) { DetachedView = detachedView; }
            public View DetachedView { get; }
        }

        public partial class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
            public int Left { get; }
            public int Top { get; }
            public int Right { get; }
            public int Bottom { get; }
        }
    }

    public enum LayerType { None = 0, Software = 1, Hardware = 2 }

    public partial class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        public bool IsAlive => true;
        internal void RaiseGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A view holding children in order; layout gives each child the group's bounds.</summary>
    public partial class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        IViewParent IViewParent.Parent => Parent;

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        public int IndexOfChild(View child) => _children.IndexOf(child);
        public virtual DescendantFocusability DescendantFocusability { get; set; }
        public bool ClipChildren { get; set; } = true;
        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;
        public void SetClipToPadding(bool clipToPadding) { }

        public virtual void AddView(View child) => AddView(child, -1, child?.LayoutParameters ?? GenerateDefaultLayoutParams());
        public virtual void AddView(View child, int index) => AddView(child, index, child?.LayoutParameters ?? GenerateDefaultLayoutParams());
        public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));
        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child == null) throw new Java.Lang.IllegalArgumentException("Cannot add a null child view to a ViewGroup");
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params;
            child.Parent = this;
            // An index past the end appends here; Android appends only for a negative index or one
            // equal to ChildCount, and throws IndexOutOfBoundsException beyond that.
            if (index < 0 || index > _children.Count) _children.Add(child); else _children.Insert(index, child);
            OnViewAdded(child);
            if (IsAttachedToWindow) child.DispatchAttached(true);
        }

        public virtual void RemoveView(View view)
        {
            if (view == null || !_children.Remove(view)) return;
            view.Parent = null;
            OnViewRemoved(view);
            view.DispatchAttached(false);
        }

        public virtual void RemoveViewAt(int index) => RemoveView(GetChildAt(index));
        public virtual void RemoveAllViews() { foreach (var c in _children.ToArray()) RemoveView(c); }
        public virtual void OnViewAdded(View child) { }
        public virtual void OnViewRemoved(View child) { }
        public void BringChildToFront(View child) { if (_children.Remove(child)) _children.Add(child); }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!OnInterceptTouchEvent(e))
                for (int i = _children.Count - 1; i >= 0; i--)
                {
                    var c = _children[i];
                    // The child gets the event with unchanged coordinates, so a grandchild is
                    // hit-tested in this group's space; Android offsets the event into each
                    // child's coordinates and sends the rest of a gesture to the child that took
                    // the Down.
                    if (c.Visibility == ViewStates.Visible && e.GetX() >= c.Left && e.GetX() < c.Right && e.GetY() >= c.Top && e.GetY() < c.Bottom && c.DispatchTouchEvent(e))
                        return true;
                }
            return base.DispatchTouchEvent(e);
        }

        public override View FindViewById(int id)
        {
            if (id == Id) return this;
            foreach (var c in _children)
            {
                var found = c.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Every child is laid out over the whole group at (0, 0), ignoring layout params and
            // margins; in Android onLayout is abstract, and each layout class places its children
            // itself.
            foreach (var c in _children) c.Layout(0, 0, r - l, b - t);
        }

        internal override void DispatchAttached(bool attached)
        {
            base.DispatchAttached(attached);
            foreach (var c in _children.ToArray()) c.DispatchAttached(attached);
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public LayoutParams(Context c, IAttributeSet attrs) { Width = WrapContent; Height = WrapContent; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m) { LeftMargin = m.LeftMargin; TopMargin = m.TopMargin; RightMargin = m.RightMargin; BottomMargin = m.BottomMargin; }
            }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    /// <summary>Applies the animated values at once (no frames here) and runs the end action.</summary>
    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        readonly List<Action> _changes = new List<Action>();
        Action _end;

        internal ViewPropertyAnimator(View view) { _view = view; new Handler(Looper.MainLooper).Post(Start); }

        ViewPropertyAnimator Change(Action a) { _changes.Add(a); return this; }
        public ViewPropertyAnimator Alpha(float value) => Change(() => _view.Alpha = value);
        public ViewPropertyAnimator TranslationX(float value) => Change(() => _view.TranslationX = value);
        public ViewPropertyAnimator TranslationY(float value) => Change(() => _view.TranslationY = value);
        public ViewPropertyAnimator ScaleX(float value) => Change(() => _view.ScaleX = value);
        public ViewPropertyAnimator ScaleY(float value) => Change(() => _view.ScaleY = value);
        public ViewPropertyAnimator Rotation(float value) => Change(() => _view.Rotation = value);
        public ViewPropertyAnimator RotationY(float value) => Change(() => _view.RotationY = value);
        public ViewPropertyAnimator X(float value) => Change(() => _view.SetX(value));
        public ViewPropertyAnimator Y(float value) => Change(() => _view.SetY(value));
        /// <summary>
        /// Duration, start delay and interpolator are ignored; the values jump to their targets
        /// when Start runs, which the constructor posts to the main looper, whereas Android
        /// animates them over the duration.
        /// </summary>
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator SetStartDelay(long delay) => this;
        public ViewPropertyAnimator SetInterpolator(Android.Animation.ITimeInterpolator interpolator) => this;
        public ViewPropertyAnimator WithEndAction(Action action) { _end = action; return this; }
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { _end = runnable.Run; return this; }

        public void Start()
        {
            var changes = _changes.ToArray();
            _changes.Clear();
            foreach (var c in changes) c();
            var end = _end;
            _end = null;
            end?.Invoke();
        }

        public void Cancel() { _changes.Clear(); _end = null; }
    }

    public partial interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

    /// <summary>The screen: the metrics of Resources.System.DisplayMetrics.</summary>
    public partial class Display : Java.Lang.Object
    {
        /// <summary>
        /// A fixed 48 dp (144 px at the default density 3) is taken off the height; Android
        /// subtracts what the device's system decorations occupy.
        /// </summary>
        public void GetMetrics(DisplayMetrics outMetrics) { outMetrics.CopyFrom(Android.Content.Res.Resources.System.DisplayMetrics); outMetrics.HeightPixels -= (int)(48 * outMetrics.Density); }
        public void GetRealMetrics(DisplayMetrics outMetrics) => outMetrics.CopyFrom(Android.Content.Res.Resources.System.DisplayMetrics);
        public int Width => Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;
        public int Height => Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels;
        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
    }

    public partial class Window : Java.Lang.Object
    {
        internal Window() { DecorView = new DecorViewImpl(Android.App.Application.Context); }
        public ViewGroup DecorView { get; }
        public SoftInput SoftInputMode { get; private set; }
        public WindowManagerFlags Flags { get; private set; }
        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetStatusBarColor(Color color) { }
        public void SetNavigationBarColor(Color color) { }
        public void SetBackgroundDrawable(Drawable drawable) { }

        sealed class DecorViewImpl : ViewGroup
        {
            public DecorViewImpl(Context context) : base(context) { IsAttachedToWindow = true; }
        }
    }

    /// <summary>Inflates layouts through LayoutInflater.Factory (the stand-in's layout reader), else gives an empty frame.</summary>
    public partial class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        /// <summary>Stand-in hook: builds the view tree of a layout resource id (set by whoever can read the app's layout files).</summary>
        public static Func<Context, int, View> Factory { get; set; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context ?? Android.App.Application.Context);
        public static LayoutInflater FromContext(Context context) => From(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            // With no Factory, or a Factory returning null, this gives an empty FrameLayout;
            // Android throws Resources.NotFoundException for an id that has no layout.
            var view = Factory?.Invoke(Context, resource) ?? new Android.Widget.FrameLayout(Context);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            // With a root but attachToRoot false, Android gives the view layout params generated
            // by the root; here the view keeps whatever the Factory set.
            return view;
        }
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, PointerDown = 5, PointerUp = 6, HoverMove = 7, Scroll = 8, HoverEnter = 9, HoverExit = 10, Mask = 255 }

    public partial class InputEvent : Java.Lang.Object { }

    public partial class MotionEvent : InputEvent
    {
        float _x, _y;
        MotionEvent(MotionEventActions action, float x, float y, long downTime, long eventTime) { Action = action; _x = x; _y = y; DownTime = downTime; EventTime = eventTime; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y, downTime, eventTime);
        public static MotionEvent Obtain(MotionEvent other) => new MotionEvent(other.Action, other._x, other._y, other.DownTime, other.EventTime);

        public MotionEventActions Action { get; set; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public long DownTime { get; }
        public long EventTime { get; }
        public int PointerCount => 1;
        /// <summary>
        /// RawX and RawY follow SetLocation, OffsetLocation and Transform here; in Android they
        /// keep the screen position, which those calls do not change.
        /// </summary>
        public float RawX => _x;
        public float RawY => _y;
        public float GetX() => _x;
        public float GetY() => _y;
        public float GetX(int pointerIndex) => _x;
        public float GetY(int pointerIndex) => _y;
        public void SetLocation(float x, float y) { _x = x; _y = y; }
        public void OffsetLocation(float deltaX, float deltaY) { _x += deltaX; _y += deltaY; }
        public void Transform(Matrix matrix) { var p = new[] { _x, _y }; matrix.MapPoints(p); _x = p[0]; _y = p[1]; }
        public void Recycle() { }
    }

    public enum Keycode { Unknown = 0, Back = 4, Enter = 66, Del = 67, Menu = 82, Search = 84, DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23, Tab = 61, Space = 62 }

    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

    public partial class KeyEvent : InputEvent
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }

    /// <summary>Recognises taps (down then up), long presses are not timed here; flings and scrolls from moves.</summary>
    public partial class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener _listener;
        MotionEvent _down, _last;

        public GestureDetector(IOnGestureListener listener) { _listener = listener; }
        public GestureDetector(Context context, IOnGestureListener listener) { _listener = listener; }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    _down = _last = MotionEvent.Obtain(e);
                    return _listener.OnDown(e);
                case MotionEventActions.Move:
                    if (_last == null) return false;
                    // Every Move is reported as a scroll here, even a tiny one; Android calls
                    // OnScroll only once the finger has passed the touch slop.
                    var handled = _listener.OnScroll(_down, e, _last.GetX() - e.GetX(), _last.GetY() - e.GetY());
                    _last = MotionEvent.Obtain(e);
                    return handled;
                case MotionEventActions.Up:
                    if (_down == null) return false;
                    bool result;
                    var dx = e.GetX() - _down.GetX();
                    var dy = e.GetY() - _down.GetY();
                    // A tap is an Up less than 8 px from the Down (squared distance under 64),
                    // however far the finger went in between; Android uses the device's touch slop
                    // and cancels the tap once the finger leaves it.
                    if (dx * dx + dy * dy < 64)
                    {
                        result = _listener.OnSingleTapUp(e);
                        // OnSingleTapConfirmed follows at once here, and OnDoubleTap is never
                        // called; Android delays it until the double-tap timeout passes without a
                        // second tap.
                        if (_listener is IOnDoubleTapListener d) result |= d.OnSingleTapConfirmed(e);
                    }
                    else
                    {
                        // Velocity is the mean over the whole gesture, with the elapsed time taken
                        // as at least 1 ms, and every non-tap Up flings; Android measures recent
                        // velocity and flings only above a minimum speed.
                        var dt = Math.Max(1, e.EventTime - _down.EventTime) / 1000f;
                        result = _listener.OnFling(_down, e, dx / dt, dy / dt);
                    }
                    _down = _last = null;
                    return result;
                default:
                    return false;
            }
        }

        public partial interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public partial interface IOnDoubleTapListener
        {
            bool OnDoubleTap(MotionEvent e);
            bool OnDoubleTapEvent(MotionEvent e);
            bool OnSingleTapConfirmed(MotionEvent e);
        }

        public partial class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;
            public virtual void OnLongPress(MotionEvent e) { }
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
            public virtual void OnShowPress(MotionEvent e) { }
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
            public virtual bool OnDoubleTapEvent(MotionEvent e) => false;
            public virtual bool OnSingleTapConfirmed(MotionEvent e) => false;
        }
    }
}

namespace Android.Views.Animations
{
    public partial interface IInterpolator : Android.Animation.ITimeInterpolator { }

    public partial class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        readonly float _factor = 1f;
        public AccelerateInterpolator() { }
        public AccelerateInterpolator(float factor) { _factor = factor; }
        public float GetInterpolation(float input) => _factor == 1f ? input * input : (float)Math.Pow(input, 2 * _factor);
    }

    public partial class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => 1f - (1f - input) * (1f - input);
    }

    public partial class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => input;
    }
}

namespace Android.Animation
{
    public partial interface ITimeInterpolator
    {
        float GetInterpolation(float input);
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    [Flags]
    public enum ShowSoftInputFlags { None = 0, Implicit = 1, Forced = 2 }

    [Flags]
    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7, ImeMaskAction = 255, ImeFlagNoExtractUi = 0x10000000 }

    /// <summary>Tracks whether the soft keyboard would be showing.</summary>
    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool IsAcceptingText { get; private set; }
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { var was = IsAcceptingText; IsAcceptingText = false; return was; }
        public bool ShowSoftInput(View view, ShowFlags flags) { IsAcceptingText = true; return true; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsAcceptingText = !IsAcceptingText;
    }
}
