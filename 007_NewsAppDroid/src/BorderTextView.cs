/*
 * A TextView that draws its content six times onto the same canvas when DrawBorder is set, and
 * once otherwise.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Util;
using Android.Content;

using Android.Graphics;
using Android.Views.Animations;
using Android.Animation;

namespace NewsApp.Droid
{
    public class BorderTextView : TextView
    {
        public BorderTextView(Context context) : base(context)
        {

        }

        public bool DrawBorder { get; set; }

        public override void Draw(Canvas canvas)
        {
            if(DrawBorder)
            {
                // These five extra passes plus the unconditional one below give six layered draws.
                for (int i = 0; i < 5; i++)
                {
                    base.Draw(canvas);
                }
            }

            base.Draw(canvas);
        }
    }
}
