// Stand-in for Mono.Android's Android.Widget: the widgets and layouts as plain view-tree nodes keeping their text, state and adapters (nothing drawn); adapters, toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public enum LayoutRules
    {
        LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8,
        AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15,
        StartOf = 16, EndOf = 17, AlignStart = 18, AlignEnd = 19, AlignParentStart = 20, AlignParentEnd = 21, True = -1,
    }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public enum ToastLength { Short = 0, Long = 1 }

    public enum AutoSizeTextType { None = 0, Uniform = 1 }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        string _text = "";
        public virtual string Text
        {
            get => _text;
            set
            {
                var old = _text;
                _text = value ?? "";
                // In Android, setText notifies text watchers even when the new text equals the
                // old. This stub raises TextChanged and AfterTextChanged only when the text
                // differs. It never raises a before-change event.
                if (old != _text) { TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, old.Length, _text.Length)); AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(null)); }
            }
        }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public virtual string Hint { get; set; }
        public virtual float TextSize { get; set; } = 14f;
        public virtual Typeface Typeface { get; set; }
        public virtual GravityFlags Gravity { get; set; }
        public virtual TextUtils.TruncateAt Ellipsize { get; set; }
        public virtual float LetterSpacing { get; set; }
        public virtual InputTypes InputType { get; set; }
        public virtual ImeAction ImeOptions { get; set; }
        public virtual int MaxLines { get; private set; } = int.MaxValue;
        /// <summary>
        /// Android's LineCount counts the lines of the built layout, including wrapped lines, and
        /// returns 0 before layout. This stub counts newline-separated segments, so "a\nb" gives 2
        /// and an empty string gives 1.
        /// </summary>
        public int LineCount => Text.Split('\n').Length;
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public Color CurrentHintTextColor { get; private set; } = Color.Gray;

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString();
        public void SetText(int resid) => Text = Context?.GetString(resid);
        public virtual void SetTextColor(Color color) => CurrentTextColor = color;
        /// <summary>
        /// Only the list's default color is kept. Android also switches colors per view state
        /// (pressed, disabled and so on), which this stub never does.
        /// </summary>
        public virtual void SetTextColor(Android.Content.Res.ColorStateList colors) => CurrentTextColor = new Color(colors.DefaultColor);
        public virtual void SetHintTextColor(Color color) => CurrentHintTextColor = color;
        /// <summary>
        /// The unit is ignored and the raw number is stored. Android converts the size to pixels by
        /// the unit, and TextSize then reads back in pixels.
        /// </summary>
        public virtual void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        /// <summary>
        /// The style argument is dropped. Android applies synthetic bold or italic when the
        /// typeface lacks that style.
        /// </summary>
        public virtual void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetLines(int lines) => MaxLines = lines;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        /// <summary>
        /// In Android, setSingleLine(false) lifts the line limit again. Here false leaves MaxLines
        /// unchanged.
        /// </summary>
        public void SetSingleLine(bool singleLine) { if (singleLine) MaxLines = 1; }
        /// <summary>
        /// Line spacing, shadow, font padding, auto-size, compound drawables and horizontal
        /// scrolling are accepted and discarded. Android applies each of them to the drawn text.
        /// </summary>
        public void SetLineSpacing(float add, float mult) { }
        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }
        public void SetIncludeFontPadding(bool includePad) { }
        public void SetAutoSizeTextTypeWithDefaults(AutoSizeTextType autoSizeTextType) { }
        public void SetAutoSizeTextTypeUniformWithConfiguration(int min, int max, int step, int unit) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void SetHorizontallyScrolling(bool whether) { }
        public void Append(string text) => Text += text;

        /// <summary>Runs the editor action as the keyboard's action key does.</summary>
        public void OnEditorAction(ImeAction actionCode)
        {
            // Only the EditorAction event is raised. When no handler takes the action, Android
            // also performs a default, such as moving focus to the next field or closing the
            // keyboard; this stub does neither.
            var e = new EditorActionEventArgs(false, actionCode, null);
            EditorAction?.Invoke(this, e);
        }

        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

        public partial class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Focusable = true; }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        public void SetSelection(int index) { SelectionStart = SelectionEnd = index; }
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
        public void SelectAll() => SetSelection(0, Text.Length);
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        bool _checked;
        public virtual bool Checked
        {
            get => _checked;
            set { if (_checked == value) return; _checked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public void Toggle() => Checked = !Checked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public Drawable ButtonDrawable { get; set; }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up) Toggle();
            return base.OnTouchEvent(e) || e.Action == MotionEventActions.Up;
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public partial class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable TrackDrawable { get; set; } = new ColorDrawable();
        public Drawable ThumbDrawable { get; set; } = new ColorDrawable();
    }

    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }
        public ScaleType GetScaleType() => _scaleType;
        ScaleType _scaleType = ScaleType.FitCenter;
        public void SetScaleType(ScaleType scaleType) => _scaleType = scaleType;
        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        /// <summary>
        /// Android decodes the resource for display. Here, when decoding returns no bitmap, the
        /// view gets an empty ColorDrawable instead of a null drawable.
        /// </summary>
        public void SetImageResource(int resId) => Drawable = BitmapFactory.DecodeResource(Context?.Resources, resId) is Bitmap b ? new BitmapDrawable(b) : new ColorDrawable();
        /// <summary>
        /// Color filters are ignored here. Android tints the drawn image with them.
        /// </summary>
        public void SetColorFilter(Color color) { }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public bool AdjustViewBounds { get; set; }

        public sealed partial class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { Name = name; }
            public string Name { get; }
            public static ScaleType Center { get; } = new ScaleType("CENTER");
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP");
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE");
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY");
            public static ScaleType FitStart { get; } = new ScaleType("FIT_START");
            public static ScaleType FitEnd { get; } = new ScaleType("FIT_END");
            public static ScaleType Matrix { get; } = new ScaleType("MATRIX");
        }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool Indeterminate { get; set; } = true;
        public Drawable IndeterminateDrawable { get; set; } = new ColorDrawable();
        public Drawable ProgressDrawable { get; set; } = new ColorDrawable();
        public Android.Content.Res.ColorStateList ProgressTintList { get; set; }
        public Android.Content.Res.ColorStateList IndeterminateTintList { get; set; }
        public int Max { get; set; } = 100;
        public int Progress { get; set; }
        /// <summary>
        /// Android clamps progress into the bar's range, so 150 with Max 100 reads back as 100.
        /// This setter and the Progress property store any value unchanged, and the animate flag is
        /// ignored.
        /// </summary>
        public void SetProgress(int progress, bool animate) => Progress = progress;
    }

    public partial class AbsSeekBar : ProgressBar
    {
        public AbsSeekBar(Context context) : base(context) { Indeterminate = false; }
        protected AbsSeekBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable Thumb { get; set; } = new ColorDrawable();
    }

    public partial class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
        /// <summary>
        /// The attribute set is not passed on, so XML attributes never reach this SeekBar. Android
        /// reads them in this constructor.
        /// </summary>
        public SeekBar(Context context, IAttributeSet attrs) : base(context) { }
        protected SeekBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool MeasureAllChildren { get; set; }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    /// <summary>Stacks its children vertically or horizontally when laid out.</summary>
    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; set; }
        public float WeightSum { get; set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;

        /// <summary>
        /// Children are stacked back to back, each placed flush against the start of the cross axis
        /// and stretched to the layout's full cross size. Android also applies weights, margins,
        /// padding and gravity; this stub ignores all of them. Example: vertical children with
        /// heights 40 and 60 get tops 0 and 40.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int pos = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var c = GetChildAt(i);
                if (c.Visibility == ViewStates.Gone) continue;
                if (Orientation == Orientation.Vertical)
                {
                    var h = c.LayoutParameters?.Height > 0 ? c.LayoutParameters.Height : c.MeasuredHeight;
                    c.Layout(0, pos, r - l, pos + h); pos += h;
                }
                else
                {
                    var w = c.LayoutParameters?.Width > 0 ? c.LayoutParameters.Width : c.MeasuredWidth;
                    c.Layout(pos, 0, pos + w, b - t); pos += w;
                }
            }
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public void SetGravity(GravityFlags gravity) { }

        public new partial class LayoutParams : MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> _rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public void AddRule(LayoutRules verb) => _rules[verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => _rules[verb] = subject;
            public void RemoveRule(LayoutRules verb) => _rules.Remove(verb);
            public int[] GetRules() { var r = new int[22]; foreach (var kv in _rules) if ((int)kv.Key >= 0) r[(int)kv.Key] = kv.Value; return r; }
        }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool FillViewport { get; set; }
        /// <summary>
        /// The view jumps to the target at once instead of animating.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
        /// <summary>
        /// The stub does not scroll at all and always returns true. Android scrolls to the top or
        /// bottom edge.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction) => true;
    }

    public partial class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class Toast : Java.Lang.Object
    {
        static readonly List<Toast> s_shown = new List<Toast>();
        Toast(Context context, string text, ToastLength duration) { Context = context; Text = text; Duration = duration; }
        public Context Context { get; }
        public string Text { get; private set; }
        public ToastLength Duration { get; set; }

        /// <summary>The toasts shown (stand-in: nothing is drawn).</summary>
        public static IReadOnlyList<Toast> Shown { get { lock (s_shown) return s_shown.ToList(); } }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text, duration);
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast(context, text?.ToString(), duration);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context, context?.GetString(resId), duration);
        public void SetText(string text) => Text = text;
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        /// <summary>
        /// Nothing appears on screen. The toast is appended to the Shown list and its text is
        /// written to the log under the "Toast" tag. Cancel does nothing, so cancelled toasts stay
        /// in that list.
        /// </summary>
        public void Show() { lock (s_shown) s_shown.Add(this); Log.Info("Toast", Text); }
        public void Cancel() { }
    }

    // ---- adapters and adapter views ----

    public partial interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        int ViewTypeCount { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
        void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
    }

    public partial interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        readonly List<Android.Database.DataSetObserver> _observers = new List<Android.Database.DataSetObserver>();

        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int GetItemViewType(int position) => 0;
        public virtual int ViewTypeCount => 1;
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        public void RegisterDataSetObserver(Android.Database.DataSetObserver observer) => _observers.Add(observer);
        public void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => _observers.Remove(observer);
        public virtual void NotifyDataSetChanged() { foreach (var o in _observers.ToArray()) o.OnChanged(); }
        public virtual void NotifyDataSetInvalidated() { foreach (var o in _observers.ToArray()) o.OnInvalidated(); }
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter() { }
        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object ?? new JavaObjectWrapper(this[position]);
    }

    /// <summary>A managed value handed through a Java.Lang.Object slot.</summary>
    public sealed class JavaObjectWrapper : Java.Lang.Object
    {
        public JavaObjectWrapper(object value) { Value = value; }
        public object Value { get; }
        public override string ToString() => Value?.ToString();
    }

    public partial class ArrayAdapter : BaseAdapter
    {
        protected readonly List<object> Items;
        protected readonly int ResourceId;
        protected readonly Context Context;

        public ArrayAdapter(Context context, int resource) : this(context, resource, new List<object>()) { }
        protected ArrayAdapter(Context context, int resource, List<object> items) { Context = context; ResourceId = resource; Items = items; }

        public override int Count => Items.Count;
        public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object ?? new JavaObjectWrapper(Items[position]);
        public override long GetItemId(int position) => position;
        public void Clear() { Items.Clear(); NotifyDataSetChanged(); }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The resource id given to the constructor is never inflated. Each item is shown in a
            // new CheckedTextView unless a TextView is handed in for reuse. Android inflates the
            // layout resource instead.
            var view = convertView as TextView ?? new CheckedTextView(Context);
            view.Text = Items[position]?.ToString();
            return view;
        }
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, objects.Cast<object>().ToList()) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects.Cast<object>().ToList()) { }
        public void Add(T item) { Items.Add(item); NotifyDataSetChanged(); }
        public void AddAll(ICollection<T> items) { Items.AddRange(items.Cast<object>()); NotifyDataSetChanged(); }
        public void Remove(T item) { Items.Remove(item); NotifyDataSetChanged(); }
        public new T GetItem(int position) => (T)Items[position];
        public int GetPosition(T item) => Items.IndexOf(item);
    }

    public partial class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context) { }
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Checked { get; set; }
    }

    public partial interface IExpandableListAdapter
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        Java.Lang.Object GetGroup(int groupPosition);
        Java.Lang.Object GetChild(int groupPosition, int childPosition);
        long GetGroupId(int groupPosition);
        long GetChildId(int groupPosition, int childPosition);
        bool HasStableIds { get; }
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        bool IsChildSelectable(int groupPosition, int childPosition);
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
        void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
    }

    public abstract partial class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        readonly List<Android.Database.DataSetObserver> _observers = new List<Android.Database.DataSetObserver>();

        protected BaseExpandableListAdapter() { }
        protected BaseExpandableListAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public virtual int GroupTypeCount => 1;
        public virtual int GetGroupType(int groupPosition) => 0;
        public virtual int ChildTypeCount => 1;
        public virtual int GetChildType(int groupPosition, int childPosition) => 0;
        public void RegisterDataSetObserver(Android.Database.DataSetObserver observer) => _observers.Add(observer);
        public void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => _observers.Remove(observer);
        public virtual void NotifyDataSetChanged() { foreach (var o in _observers.ToArray()) o.OnChanged(); }
        public virtual void NotifyDataSetInvalidated() { foreach (var o in _observers.ToArray()) o.OnInvalidated(); }
    }

    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public const int ItemViewTypeIgnore = -1;
        public const int InvalidPosition = -1;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        /// <summary>Clicks the item at the position as a tap would.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public partial class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    /// <summary>A list of its adapter's item views: each data change rebuilds the children from the adapter.</summary>
    public partial class AbsListView : AdapterView
    {
        IListAdapter _adapter;
        readonly Observer _observer;
        readonly Dictionary<int, bool> _checked = new Dictionary<int, bool>();

        public AbsListView(Context context) : base(context) { _observer = new Observer(this); }
        public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { _observer = new Observer(this); }
        public AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { _observer = new Observer(this); }
        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { _observer = new Observer(this); }

        public virtual IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_observer);
                _adapter = value;
                _adapter?.RegisterDataSetObserver(_observer);
                Populate();
            }
        }

        public ChoiceMode ChoiceMode { get; set; }
        public bool FastScrollEnabled { get; set; }
        public bool SmoothScrollbar { get; set; }
        public int FirstVisiblePosition => 0;
        /// <summary>
        /// Every adapter item counts as visible: first is always 0 and last is Count - 1. Android
        /// reports only the rows currently on screen.
        /// </summary>
        public int LastVisiblePosition => (Adapter?.Count ?? 0) - 1;
        public int CheckedItemPosition => _checked.Where(kv => kv.Value).Select(kv => kv.Key).DefaultIfEmpty(-1).First();
        public bool IsItemChecked(int position) => _checked.TryGetValue(position, out var c) && c;
        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.Single && value) _checked.Clear();
            _checked[position] = value;
        }
        public void ClearChoices() => _checked.Clear();
        /// <summary>
        /// Selecting and scrolling to a position are no-ops here, unlike Android, which moves the
        /// list.
        /// </summary>
        public void SetSelection(int position) { }
        public void SmoothScrollToPosition(int position) { }
        public void SetSelector(Drawable sel) { }
        public void SetCacheColorHint(Color color) { }

        public event EventHandler<ScrollEventArgs> Scroll;
        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        protected void RaiseScroll(int first, int visible, int total) => Scroll?.Invoke(this, new ScrollEventArgs(this, first, visible, total));
        protected void RaiseScrollStateChanged(ScrollState state) => ScrollStateChanged?.Invoke(this, new ScrollStateChangedEventArgs(this, state));

        public override bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode == ChoiceMode.Single) SetItemChecked(position, true);
            else if (ChoiceMode == ChoiceMode.Multiple) SetItemChecked(position, !IsItemChecked(position));
            return base.PerformItemClick(view, position, id);
        }

        protected virtual void Populate()
        {
            RemoveAllViews();
            var a = _adapter;
            if (a == null) return;
            for (int i = 0; i < a.Count; i++)
            {
                // Android creates views only for on-screen rows and passes recycled views back in.
                // Here a view is created for every item, and convertView is always null.
                var v = a.GetView(i, null, this);
                if (v != null) { if (v.Parent is ViewGroup p) p.RemoveView(v); AddView(v); }
            }
        }

        sealed class Observer : Android.Database.DataSetObserver
        {
            readonly AbsListView _list;
            public Observer(AbsListView list) { _list = list; }
            public override void OnChanged() => _list.Populate();
            public override void OnInvalidated() => _list.Populate();
        }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, int viewType) : base(w, h) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }

        public partial class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount) { View = view; FirstVisibleItem = firstVisibleItem; VisibleItemCount = visibleItemCount; TotalItemCount = totalItemCount; }
            public AbsListView View { get; }
            public int FirstVisibleItem { get; }
            public int VisibleItemCount { get; }
            public int TotalItemCount { get; }
        }

        public partial class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState) { View = view; ScrollState = scrollState; }
            public AbsListView View { get; }
            public ScrollState ScrollState { get; }
        }
    }

    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
        public bool ItemsCanFocus { get; set; }
        public int HeaderViewsCount { get; private set; }
        /// <summary>
        /// Headers are plain children at index 0, not slots managed beside the adapter as in
        /// Android.
        /// </summary>
        public void AddHeaderView(View v) { HeaderViewsCount++; AddView(v, 0); }
        public void AddFooterView(View v) => AddView(v);
    }

    public partial class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public GridView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected GridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int NumColumns { get; set; } = 1;
        public int VerticalSpacing { get; private set; }
        public int HorizontalSpacing { get; private set; }
        public StretchMode StretchMode { get; set; }
        public void SetVerticalSpacing(int verticalSpacing) => VerticalSpacing = verticalSpacing;
        public void SetHorizontalSpacing(int horizontalSpacing) => HorizontalSpacing = horizontalSpacing;
        public void SetColumnWidth(int columnWidth) { }
    }

    public enum StretchMode { NoStretch = 0, StretchSpacing = 1, StretchColumnWidth = 2, StretchSpacingUniform = 3 }

    /// <summary>Shows each group's view and, for expanded groups, their child views.</summary>
    public partial class ExpandableListView : ListView
    {
        IExpandableListAdapter _adapter;
        readonly HashSet<int> _expanded = new HashSet<int>();
        readonly Observer _observer;

        public ExpandableListView(Context context) : base(context) { _observer = new Observer(this); }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { _observer = new Observer(this); }
        public ExpandableListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { _observer = new Observer(this); }
        protected ExpandableListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { _observer = new Observer(this); }

        public IExpandableListAdapter ExpandableListAdapter => _adapter;

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            _adapter?.UnregisterDataSetObserver(_observer);
            _adapter = adapter;
            _adapter?.RegisterDataSetObserver(_observer);
            Populate();
        }

        public bool IsGroupExpanded(int groupPosition) => _expanded.Contains(groupPosition);
        public bool ExpandGroup(int groupPosition) { var added = _expanded.Add(groupPosition); if (added) { Populate(); GroupExpand?.Invoke(this, new GroupExpandEventArgs(groupPosition)); } return added; }
        public bool ExpandGroup(int groupPosition, bool animate) => ExpandGroup(groupPosition);
        public bool CollapseGroup(int groupPosition) { var removed = _expanded.Remove(groupPosition); if (removed) { Populate(); GroupCollapse?.Invoke(this, new GroupCollapseEventArgs(groupPosition)); } return removed; }
        public void SetGroupIndicator(Drawable groupIndicator) { }
        public void SetChildDivider(Drawable childDivider) { }
        public void SetChildIndicator(Drawable childIndicator) { }

        public event EventHandler<GroupExpandEventArgs> GroupExpand;
        public event EventHandler<GroupCollapseEventArgs> GroupCollapse;

        protected override void Populate()
        {
            if (_adapter == null) { base.Populate(); return; }
            RemoveAllViews();
            for (int g = 0; g < _adapter.GroupCount; g++)
            {
                var expanded = _expanded.Contains(g);
                Add(_adapter.GetGroupView(g, expanded, null, this));
                if (!expanded) continue;
                var n = _adapter.GetChildrenCount(g);
                for (int c = 0; c < n; c++) Add(_adapter.GetChildView(g, c, c == n - 1, null, this));
            }
        }

        void Add(View v) { if (v == null) return; if (v.Parent is ViewGroup p) p.RemoveView(v); AddView(v); }

        sealed class Observer : Android.Database.DataSetObserver
        {
            readonly ExpandableListView _list;
            public Observer(ExpandableListView list) { _list = list; }
            public override void OnChanged() => _list.Populate();
            public override void OnInvalidated() => _list.Populate();
        }

        public partial class GroupExpandEventArgs : EventArgs
        {
            public GroupExpandEventArgs(int groupPosition) { GroupPosition = groupPosition; }
            public int GroupPosition { get; }
        }

        public partial class GroupCollapseEventArgs : EventArgs
        {
            public GroupCollapseEventArgs(int groupPosition) { GroupPosition = groupPosition; }
            public int GroupPosition { get; }
        }
    }
}

namespace Android.Database
{
    public abstract partial class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
        public virtual void OnInvalidated() { }
    }

    public partial interface ICursor : IDisposable
    {
        int Count { get; }
        bool MoveToFirst();
        bool MoveToNext();
        string GetString(int columnIndex);
        long GetLong(int columnIndex);
        int GetColumnIndex(string columnName);
        void Close();
    }

    /// <summary>A cursor over rows that a query has already read.</summary>
    internal sealed class RowsCursor : ICursor
    {
        readonly string[] _columns;
        readonly List<object[]> _rows;
        int _position = -1;

        public RowsCursor(string[] columns, List<object[]> rows) { _columns = columns; _rows = rows; }
        public int Count => _rows.Count;
        public bool MoveToFirst() => (_position = 0) < _rows.Count;
        public bool MoveToNext() => ++_position < _rows.Count;
        public string GetString(int columnIndex) => _rows[_position][columnIndex]?.ToString();
        public long GetLong(int columnIndex) => Convert.ToInt64(_rows[_position][columnIndex]);
        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
        public void Close() { }
        public void Dispose() { }
    }
}

namespace Android.Widget
{
    public partial class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int Year { get; private set; } = DateTime.Today.Year;
        public int Month { get; private set; } = DateTime.Today.Month - 1;
        public int DayOfMonth { get; private set; } = DateTime.Today.Day;
        public long MinDate { get; set; }
        public long MaxDate { get; set; }
        public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
    }

    public partial class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int Hour { get; set; }
        public int Minute { get; set; }
    }
}
