/*
 * Turns horizontal drags on a PanGrid into pan start, progress and end events. Every touch goes
 * through a GestureDetector that uses this renderer as its listener. OnScroll decides whether a
 * drag is horizontal and raises start and progress. OnFling records the horizontal speed.
 * DispatchTouchEvent raises the end with that speed when the finger lifts or the gesture is
 * cancelled. The _isScroll flag links these steps.
 */
using Android.Views;
using NewsApp;
using NewsApp.Droid;
using System;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(PanGrid), typeof(PanGridRenderer))]

namespace NewsApp.Droid
{
	public class PanGridRenderer : VisualElementRenderer<PanGrid>, GestureDetector.IOnGestureListener
    {
        PanGrid _grid;
        GestureDetector _gestureDetector;
        bool _isScroll;
        /// <summary>
        /// Last fling speed in pixels per second; it stays 0 when the release was not a fling.
        /// </summary>
        float _velocityX;

        public PanGridRenderer ()
        {
            _gestureDetector = new GestureDetector(this);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<PanGrid> e)
        {
            base.OnElementChanged(e);
            _grid = e.NewElement;
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (_isScroll)
            {
                if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Cancel)
                {
                    // The detector sees the up event first, so OnFling can store the release speed
                    // before PanEnded reads it.
                    _gestureDetector.OnTouchEvent(e);
                    _isScroll = false;
                    _grid.RaisePanEnded(_velocityX);
                    // Reset so that a later pan ending without a fling reports 0.
                    _velocityX = 0;

                    return true;
                }
            }

            // While a horizontal pan is running the detector consumes the events, so children do
            // not get them.
            if (_gestureDetector.OnTouchEvent(e))
            {
                return true;
            }

            return base.DispatchTouchEvent(e);
        }

        public bool OnDown(MotionEvent e)
        {
            return false;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            _velocityX = velocityX;
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            // Movement that is mostly vertical does not start a pan; for example, dx 3 and dy 10
            // only returns the current flag.
            if (Math.Abs(distanceX) < Math.Abs(distanceY))
            {
                return _isScroll;
            }

            if (!_isScroll)
            {
                _isScroll = true;
                _grid.RaisePanStarted();
            }

            // distanceX is the previous position minus the current one, so it is negated and
            // converted to dp. A finger moving right by 20 pixels therefore reports positive
            // progress.
            _grid.RaisePanProgress(-DpPixelTools.ToDp(distanceX));

            return true;
        }

        public void OnShowPress(MotionEvent e)
        {
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
			return false;
        }
    }
}
