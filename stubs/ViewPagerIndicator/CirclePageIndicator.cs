// Stand-in for the ViewPagerIndicator binding's CirclePageIndicator: keeps the pager and its current page (dots are not drawn).
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;

namespace ViewPagerIndicator
{
    public partial class CirclePageIndicator : Android.Views.View, ViewPager.IOnPageChangeListener
    {
        public CirclePageIndicator(Context context) : base(context) { }
        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CirclePageIndicator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        ViewPager.IOnPageChangeListener _listener;

        public ViewPager ViewPager { get; private set; }
        public int CurrentPage { get; private set; }
        /// <summary>
        /// Setting PageColor, FillColor or Radius only stores the value, whereas the library's
        /// setters also invalidate the view to redraw it.
        /// </summary>
        public int PageColor { get; set; }
        public int FillColor { get; set; }
        public float Radius { get; set; }

        public void SetViewPager(ViewPager view)
        {
            if (view.Adapter == null) throw new Java.Lang.IllegalStateException("ViewPager does not have adapter instance.");
            ViewPager?.RemoveOnPageChangeListener(this);
            ViewPager = view;
            view.AddOnPageChangeListener(this);
            CurrentPage = view.CurrentItem;
        }

        public void SetViewPager(ViewPager view, int initialPosition) { SetViewPager(view); view.CurrentItem = initialPosition; CurrentPage = initialPosition; }
        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener) => _listener = listener;

        public void OnPageScrollStateChanged(int state) => _listener?.OnPageScrollStateChanged(state);
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) => _listener?.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        public void OnPageSelected(int position) { CurrentPage = position; Invalidate(); _listener?.OnPageSelected(position); }
    }
}
