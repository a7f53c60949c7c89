using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace NewsApp.Droid
{
    /// <summary>
    /// GridView that, when its height is wrap content, grows to show all rows instead of scrolling,
    /// so it can sit inside a scroll view.
    /// </summary>
    public class WrapContentGridView : GridView
    {
        public WrapContentGridView(Context context) : base(context)
        {
        }

        public WrapContentGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public WrapContentGridView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int expandSpec;
            if (LayoutParameters.Height == ViewGroup.LayoutParams.WrapContent)
            {
                // The two leftmost bits in the height measure spec have
                // a special meaning, hence we can't use them to describe height.
                expandSpec = View.MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);
            }
            else
            {
                // Any other height should be respected
                expandSpec = heightMeasureSpec;
            }

            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
