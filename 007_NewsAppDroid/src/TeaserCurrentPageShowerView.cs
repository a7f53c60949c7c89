/*
 * Draws a row of page dots: the Current page is filled and the rest are outlined. The row is
 * redrawn whenever Current or Start changes it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace NewsApp.Droid
{
    class TeaserCurrentPageShowerView : View
    {
        private int _current;
        private readonly Paint _paint;
        private int _count;
        private Color _color;

        public TeaserCurrentPageShowerView(Context context) : base(context)
        {
            _paint = new Paint(PaintFlags.AntiAlias){StrokeWidth = 3};
        }

        public int Current 
        {
            get{
                return _current;
            }
            set{
                // Invalidate schedules OnDraw, so the filled dot moves.
                _current = value;
                Invalidate();
            }
        }

        public void Start(int count, Color color)
        {
            _count = count;
            _color = color;
            _paint.Color = _color;

            // With a single page, the paint colour becomes transparent, so no dot is visible.
            if(count == 1)
            {
                _color = Color.Transparent;
                _paint.Color = Color.Transparent;
            }

            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            for(int i = 0; i < _count; i++)
            {
                if (i == Current)
                {
                    _paint.SetStyle(Paint.Style.Fill);
                }
                else
                {
                    _paint.SetStyle(Paint.Style.Stroke);
                }
                // Dot centres are 38 px apart, starting at x 20; page index 2 is drawn at x 96, y
                // 20, with radius 16.
                canvas.DrawCircle(20 + 38 * i, 20, 16, _paint);
            }
        }
    }
}
