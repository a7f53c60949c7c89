/*
 * Contract for ViewPager indicators that receive page changes, forward them to another listener,
 * and refresh on data changes.
 */
using Android.Support.V4.View;

namespace ViewPagerIndicator
{
    public interface PageIndicator : ViewPager.IOnPageChangeListener
    {
        void SetViewPager(ViewPager view);
        void SetViewPager(ViewPager view, int initialPosition);
        void SetCurrentItem(int item);
        void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener);
        void NotifyDataSetChanged();
    }
}
