/*
 * An ExpandableListView that, while IsExpanded is true, measures itself at the full height of its
 * content instead of the height its parent offers, then fixes that height in its layout
 * parameters.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace NewsApp.Droid{
	
	public class ExpandableExapandableListView : ExpandableListView
	{

		public ExpandableExapandableListView(Context context) : base(context)
		{

		}

		public ExpandableExapandableListView(Context context, IAttributeSet attrs): base(context, attrs)
		{

		}

		public ExpandableExapandableListView(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
		{

		}

		public bool IsExpanded {
			get;
			set;
		}

		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			if (IsExpanded) {
				// MeasureSpec stores the mode in the top two bits, so int.MaxValue >> 2 is the
				// largest size it can hold. Passed as the height spec with AtMost, it lets the
				// list report the height of all its rows.
				var widthMeasureSpecWithMax = MeasureSpec.MakeMeasureSpec (int.MaxValue >> 2, MeasureSpecMode.AtMost);
				base.OnMeasure (widthMeasureSpec, widthMeasureSpecWithMax);
				// Writing the measured height back into LayoutParameters keeps later layout passes
				// at the full content height.
				this.LayoutParameters.Height = MeasuredHeight;
			} else {
				base.OnMeasure (widthMeasureSpec, heightMeasureSpec);
			}
		}
	}
}
