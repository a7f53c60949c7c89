// Stand-in for the AndroidX and Android Support libraries the heads use: AppCompatActivity, NotificationCompat (both namespaces), ActivityCompat/ContextCompat, ViewPager with PagerAdapter, SwipeRefreshLayout, FragmentStatePagerAdapter, accessibility helpers.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.App
{
    /// <summary>The NotificationCompat.Builder of both support namespaces: each setter kept, Build makes the Notification.</summary>
    public abstract partial class NotificationBuilderBase<TSelf> : Java.Lang.Object where TSelf : NotificationBuilderBase<TSelf>
    {
        /// <summary>
        /// The notification builders of both support namespaces share this base, which writes each
        /// kept setter into a single Notification. The other classes pass calls to platform types,
        /// grant every permission, or act out paging and pull-to-refresh in plain code with no
        /// touch input.
        /// </summary>
        readonly Notification _n = new Notification();
        protected NotificationBuilderBase(Context context, string channelId) { Context = context; _n.ChannelId = channelId; }
        public Context Context { get; }
        TSelf Set(Action<Notification> a) { a(_n); return (TSelf)this; }
        public TSelf SetContentIntent(PendingIntent intent) => Set(n => n.ContentIntent = intent);
        public TSelf SetContentTitle(string title) => Set(n => n.ContentTitle = title);
        public TSelf SetContentText(string text) => Set(n => n.ContentText = text);
        public TSelf SetTicker(string text) => Set(n => n.TickerText = text);
        public TSelf SetContentTitle(Java.Lang.ICharSequence title) => SetContentTitle(title?.ToString());
        public TSelf SetContentText(Java.Lang.ICharSequence text) => SetContentText(text?.ToString());
        public TSelf SetTicker(Java.Lang.ICharSequence text) => SetTicker(text?.ToString());
        public TSelf SetContentInfo(string info) => Set(n => n.ContentInfo = info);
        public TSelf SetAutoCancel(bool autoCancel) => Set(n => n.Flags = autoCancel ? n.Flags | NotificationFlags.AutoCancel : n.Flags & ~NotificationFlags.AutoCancel);
        public TSelf SetLargeIcon(Bitmap icon) => Set(n => n.LargeIcon = icon);
        public TSelf SetSmallIcon(int icon) => Set(n => n.SmallIcon = icon);
        public TSelf SetDefaults(int defaults) => Set(n => n.Defaults = (NotificationDefaults)defaults);
        public TSelf SetDefaults(NotificationDefaults defaults) => Set(n => n.Defaults = defaults);
        public TSelf SetWhen(long when) => Set(n => n.When = when);
        public TSelf SetStyle(Java.Lang.Object style) => Set(n => n.Style = style);
        public TSelf SetChannelId(string channelId) => Set(n => n.ChannelId = channelId);
        /// <summary>
        /// Priority, sound, vibration, ongoing, colour, show-when and number are dropped here,
        /// unlike NotificationCompat, which puts them on the built Notification.
        /// </summary>
        public TSelf SetPriority(int priority) => (TSelf)this;
        public TSelf SetSound(Android.Net.Uri sound) => (TSelf)this;
        public TSelf SetVibrate(long[] pattern) => (TSelf)this;
        public TSelf SetOngoing(bool ongoing) => (TSelf)this;
        public TSelf SetColor(int argb) => (TSelf)this;
        public TSelf SetShowWhen(bool show) => (TSelf)this;
        public TSelf SetNumber(int number) => (TSelf)this;
        /// <summary>
        /// Build returns the same Notification object on every call, so setters called later change
        /// notifications already built, while NotificationCompat builds a new one each time.
        /// </summary>
        public Notification Build() => _n;
    }
}

namespace AndroidX.Core.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityDefault = 0;
        public const int PriorityHigh = 1;

        public partial class Builder : NotificationBuilderBase<Builder>
        {
            public Builder(Context context) : base(context, null) { }
            public Builder(Context context, string channelId) : base(context, channelId) { }
        }

        public partial class Style : Java.Lang.Object { }

        public partial class BigPictureStyle : Style
        {
            public Bitmap Picture { get; private set; }
            public string SummaryText { get; private set; }
            public BigPictureStyle BigPicture(Bitmap b) { Picture = b; return this; }
            public BigPictureStyle SetSummaryText(string text) { SummaryText = text; return this; }
            public BigPictureStyle SetBigContentTitle(string title) => this;
        }

        public partial class BigTextStyle : Style
        {
            public string Text { get; private set; }
            public BigTextStyle BigText(string text) { Text = text; return this; }
            public BigTextStyle SetBigContentTitle(string title) => this;
        }
    }

    public partial class NotificationManagerCompat : Java.Lang.Object
    {
        readonly NotificationManager _manager;
        NotificationManagerCompat(NotificationManager manager) { _manager = manager; }
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat(NotificationManager.FromContext(context ?? Android.App.Application.Context));
        public bool AreNotificationsEnabled() => _manager.AreNotificationsEnabled();
        public void Notify(int id, Notification notification) => _manager.Notify(id, notification);
        public void Cancel(int id) => _manager.Cancel(id);
    }

    /// <summary>Permissions are granted here: the request is answered at once through OnRequestPermissionsResult.</summary>
    public partial class ActivityCompat : Java.Lang.Object
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;
    }
}

namespace AndroidX.Core.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        /// <summary>
        /// Every permission reads as granted here, unlike Android, which reports what the user
        /// allowed.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
        public static Color GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace AndroidX.Core.View
{
    public partial class AccessibilityDelegateCompat : Java.Lang.Object { }

    public static partial class ViewCompat
    {
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Android.Views.View, AccessibilityDelegateCompat> s_delegates = new System.Runtime.CompilerServices.ConditionalWeakTable<Android.Views.View, AccessibilityDelegateCompat>();
        public static void SetAccessibilityDelegate(Android.Views.View v, AccessibilityDelegateCompat @delegate) { s_delegates.Remove(v); if (@delegate != null) s_delegates.Add(v, @delegate); }
        public static AccessibilityDelegateCompat GetAccessibilityDelegate(Android.Views.View v) => s_delegates.TryGetValue(v, out var d) ? d : null;
    }
}

namespace AndroidX.CustomView.Widget
{
    /// <summary>Virtual views for accessibility: the host forwards hover, key and focus events; nothing is announced here.</summary>
    public abstract partial class ExploreByTouchHelper : AndroidX.Core.View.AccessibilityDelegateCompat
    {
        public const int InvalidId = int.MinValue;
        protected ExploreByTouchHelper(Android.Views.View host) { Host = host; }
        protected Android.Views.View Host { get; }
        protected abstract int GetVirtualViewAt(float x, float y);
        protected abstract void GetVisibleVirtualViews(IList<Java.Lang.Integer> virtualViewIds);
        protected abstract bool OnPerformActionForVirtualView(int virtualViewId, int action, Android.OS.Bundle arguments);
        /// <summary>
        /// Returns true whenever a virtual view lies under the pointer and sends no accessibility
        /// events, whereas the library returns false while touch exploration is off.
        /// </summary>
        public bool DispatchHoverEvent(MotionEvent e) => GetVirtualViewAt(e.GetX(), e.GetY()) != InvalidId;
        public bool DispatchKeyEvent(KeyEvent e) => false;
        public void OnFocusChanged(bool gainFocus, int direction, Rect previouslyFocusedRect) { }
        public void InvalidateRoot() { }
        public void InvalidateVirtualView(int virtualViewId) { }
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : Activity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ActionBar SupportActionBar { get; } = new ActionBar();
        public FragmentManager SupportFragmentManager => FragmentManager;
    }

    public partial class ActionBar : Java.Lang.Object
    {
        public bool IsShowing { get; private set; } = true;
        public void Hide() => IsShowing = false;
        public void Show() => IsShowing = true;
        public string Title { get; set; }
    }

    public partial class AlertDialog : Android.App.AlertDialog
    {
        AlertDialog(Context context) : base(context) { }
    }
}

namespace Android.Support.V4.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public partial class Builder : NotificationBuilderBase<Builder>
        {
            public Builder(Context context) : base(context, null) { }
            public Builder(Context context, string channelId) : base(context, channelId) { }
        }

        public partial class BigTextStyle : Java.Lang.Object
        {
            public string Text { get; private set; }
            public BigTextStyle BigText(string text) { Text = text; return this; }
        }
    }

    public partial class ActivityCompat : Java.Lang.Object
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }

    public partial class FragmentActivity : Activity { }
}

namespace Android.Support.V4.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }
}

namespace Android.Support.V4.View
{
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;
        internal event EventHandler Changed;

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => InstantiateItem((Android.Views.View)container, position);
        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position) => throw new Java.Lang.UnsupportedOperationException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => DestroyItem((Android.Views.View)container, position, @object);
        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object) => throw new Java.Lang.UnsupportedOperationException("Required method destroyItem was not overridden");
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual void NotifyDataSetChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Shows its adapter's current page (instantiated into it) and tells the listeners when the page changes.</summary>
    public partial class ViewPager : ViewGroup
    {
        public const int ScrollStateIdle = 0;
        public const int ScrollStateDragging = 1;
        public const int ScrollStateSettling = 2;

        readonly List<IOnPageChangeListener> _listeners = new List<IOnPageChangeListener>();
        IOnPageChangeListener _listener;
        PagerAdapter _adapter;
        Java.Lang.Object _page;
        int _current;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null) { _adapter.Changed -= OnChanged; DestroyPage(); }
                _adapter = value;
                _current = 0;
                if (_adapter != null) { _adapter.Changed += OnChanged; ShowPage(); }
            }
        }

        public int CurrentItem { get => _current; set => SetCurrentItem(value, false); }
        /// <summary>
        /// This value is only stored: just the current page is instantiated, whereas ViewPager also
        /// keeps this many pages on each side.
        /// </summary>
        public int OffscreenPageLimit { get; set; } = 1;
        public int PageMargin { get; set; }
        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            if (item == _current && _page != null) return;
            DestroyPage();
            _current = item;
            ShowPage();
            foreach (var l in Listeners()) l.OnPageSelected(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        IEnumerable<IOnPageChangeListener> Listeners()
        {
            if (_listener != null) yield return _listener;
            foreach (var l in _listeners.ToArray()) yield return l;
        }

        /// <summary>
        /// A data change destroys and re-creates the current page without asking GetItemPosition,
        /// which ViewPager uses to keep unchanged pages. The index is clamped, e.g. from 4 to 2
        /// when the count drops to 3.
        /// </summary>
        void OnChanged(object sender, EventArgs e) { DestroyPage(); if (_current >= _adapter.Count) _current = Math.Max(0, _adapter.Count - 1); ShowPage(); }

        void ShowPage() { if (_adapter != null && _adapter.Count > 0) _page = _adapter.InstantiateItem(this, _current); }

        void DestroyPage()
        {
            if (_page == null) return;
            var p = _page; _page = null;
            _adapter.DestroyItem(this, _current, p);
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Add(listener);
        public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => _listeners.Remove(listener);
        public void ClearOnPageChangeListeners() => _listeners.Clear();
        public void SetOnPageChangeListener(IOnPageChangeListener listener) => _listener = listener;
        public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer) { }

        public partial interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public partial interface IPageTransformer
        {
            void TransformPage(Android.Views.View page, float position);
        }

        public partial class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>A container that reports a pull to refresh through its listener and Refresh event.</summary>
    public partial class SwipeRefreshLayout : ViewGroup
    {
        IOnRefreshListener _listener;

        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SwipeRefreshLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual bool Refreshing { get; set; }
        public int[] ColorSchemeColors { get; private set; }
        public event EventHandler Refresh;

        public void SetOnRefreshListener(IOnRefreshListener listener) => _listener = listener;
        public void SetColorSchemeColors(params int[] colors) => ColorSchemeColors = colors;
        public void SetColorSchemeResources(params int[] colorResIds) { }
        public void SetProgressBackgroundColorSchemeColor(int color) { }
        /// <summary>
        /// The library asks the child whether it can scroll up. Here only a positive ScrollY on the
        /// first child counts, and with no child the result is false.
        /// </summary>
        public virtual bool CanChildScrollUp() => GetChildAt(0)?.ScrollY > 0;

        /// <summary>A pull by the user: refreshes unless the child can still scroll up or it is disabled.</summary>
        public bool Pull()
        {
            // The library has no Pull method and starts a refresh from a touch drag. Calling Pull
            // stands in for that drag.
            if (!Enabled || Refreshing || CanChildScrollUp()) return false;
            Refreshing = true;
            _listener?.OnRefresh();
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public partial interface IOnRefreshListener
        {
            void OnRefresh();
        }
    }
}

namespace Android.Support.V13.App
{
    /// <summary>Pages of fragments: each page's fragment view created on InstantiateItem.</summary>
    public abstract partial class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) { FragmentManager = fm; }
        public FragmentManager FragmentManager { get; }
        public abstract Fragment GetItem(int position);

        /// <summary>
        /// Creates, attaches and resumes the fragment at once, with no saved state, unlike
        /// FragmentStatePagerAdapter, which adds it through a fragment transaction and restores the
        /// state saved when its page was destroyed.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            f.Activity = container?.Context as Activity;
            f.OnCreate(null);
            var v = f.OnCreateView(LayoutInflater.From(container?.Context), container, null);
            f.View = v;
            if (v != null && container != null) { if (v.Parent is ViewGroup p) p.RemoveView(v); container.AddView(v); }
            if (!FragmentManager.Fragments.Contains(f)) FragmentManager.Fragments.Add(f);
            f.OnResume();
            return f;
        }

        /// <summary>
        /// The fragment is destroyed without saving its state, so a page shown again starts fresh.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (@object is Fragment f)
            {
                f.OnPause();
                if (f.View != null) container?.RemoveView(f.View);
                f.OnDestroy();
                FragmentManager.Fragments.Remove(f);
            }
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => (@object as Fragment)?.View == view;
    }
}
