/*
 * A ScrollView that reports the new vertical offset of each scroll change through its Scrolled
 * event.
 */
using System;

using Android.Content;
using Android.Util;
using Android.Widget;

namespace NewsApp.Droid
{
    public class NoChildFocusScrollView : ScrollView
    {
        /// <summary>
        /// Starting with an empty handler lets OnScrollChanged raise the event without a null
        /// check.
        /// </summary>
        public event Action<int> Scrolled = y => { };

        public NoChildFocusScrollView(Context context) : base(context)
        {
        }

        public NoChildFocusScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public NoChildFocusScrollView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            // t is the new top scroll offset in pixels.
            Scrolled(t);
        }
    }
}
