using Syrovex.NewsApp.Controls;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(TapBoxView), typeof(Syrovex.NewsApp.Droid.Controls.TapBoxViewRenderer))]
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
            // The action name in upper case is parsed into TouchEvent. On failure eTouchEvent
            // keeps its default value, and OnTouch still receives it.
            var bResult = System.Enum.TryParse(oMotionEvent.Action.ToString().ToUpper(), out TouchEvent eTouchEvent);
            (Element as TapBoxView)?.OnTouch(oMotionEvent.GetX(), oMotionEvent.GetY(), eTouchEvent);
            return base.DispatchTouchEvent(oMotionEvent);
        }
    }
}
