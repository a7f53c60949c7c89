/*
 * Renders InformationPage on Android and turns horizontal drags into a pan of that page. Every
 * touch passes through DispatchTouchEvent to a GestureDetector. Its OnScroll callback starts the
 * pan and adds each horizontal step, in dp, to a running offset sent to SetPanTranslation, while
 * OnFling records the horizontal speed. On release during a pan, the event goes to the detector
 * first so OnFling can run, then state is cleared and PanEnded gets the fling result.
 */
using System;
using NewsApp;
using NewsApp.Droid;
using NewsApp.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Java.Security;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.InformationPage), typeof(NewsApp.Droid.MainPageRenderer))]
namespace NewsApp.Droid
{
    public class MainPageRenderer : Xamarin.Forms.Platform.Android.PageRenderer, GestureDetector.IOnGestureListener
    {
        readonly GestureDetector _detector;
        bool _isScroll;
        int _distance;
        int _velocityX;
        InformationPage _informationPage;

        public MainPageRenderer()
        {
            _detector = new GestureDetector(this);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Page> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                _informationPage = e.NewElement as InformationPage;
            }
        }

        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up)
            {
                if (_isScroll)
                {
                    _detector.OnTouchEvent(e);
                    // True only for a rightward fling faster than 250 px per second; a leftward
                    // fling or no fling at all (0) gives false.
                    var distance = _velocityX > 250;
                    _isScroll = false; 
                    _distance = 0;
                    _velocityX = 0;
                    _informationPage.PanEnded(distance);
                    return true;
                }
            }
            // Short-circuit: when the detector reports the event handled, which here happens only
            // when OnScroll returns true, the page's own dispatch never sees it.
            return  _detector.OnTouchEvent(e) || base.DispatchTouchEvent(e);
        }

        public bool OnDown(MotionEvent e)
        {
            return false;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            _velocityX = (int)velocityX;
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
           
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            if (!_informationPage.IsMenuShown)
            {
                // While the menu is hidden, a drag is taken only if it began at an x no greater
                // than NavigationBarHeight converted to pixels.
                if (e1.GetX() > DpPixelTools.ToPixels(PlatformSpecific.NavigationBarHeight))
                {
                    return false;
                }
            }

            if (Math.Abs(distanceX) < Math.Abs(distanceY))
            {
                // A mostly vertical step moves nothing but keeps reporting whether a pan is
                // already running.
                return _isScroll;
            }
            Console.WriteLine("Scroll");
            if (!_isScroll)
            {
                _isScroll = true;
                _informationPage.PanStarted();
            }
            // distanceX is previous x minus current x, so subtracting adds the finger's movement
            // in dp: a -30 px step at density 3 adds 10.
            _distance -= (int)(distanceX / Resources.DisplayMetrics.Density);
            _informationPage.SetPanTranslation(_distance);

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
