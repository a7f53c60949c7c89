using Syrovex.NewsApp.Controls;
using Android.Content;
using Android.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Color = Android.Graphics.Color;

namespace Syrovex.NewsApp.Droid.Controls
{
    public class TapBoxViewRenderer : BoxRenderer
    {
        public TapBoxViewRenderer(Context oContext) : base(oContext)
        {
        }

        /// <summary>
        /// Every touch is passed to the box before normal dispatch.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent oMotionEvent)
        {
            // The action name (Down, Up, Move...) is parsed into TouchEvent. For an action TouchEvent
            // lacks, eTouchEvent keeps its default value (None), and OnTouch still receives it.
            var bResult = System.Enum.TryParse(oMotionEvent.Action.ToString(), out TouchEvent eTouchEvent);
            (Element as TapBoxView)?.OnTouch(oMotionEvent.GetX(), oMotionEvent.GetY(), eTouchEvent);
            return base.DispatchTouchEvent(oMotionEvent);
        }
    }
}
