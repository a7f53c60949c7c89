/*
 * Auto-advancing teaser carousel. A RelativeLayout stacks a ViewPager, a page indicator and a
 * centered progress spinner, and the spinner stays alone until the BindingContext is a
 * TeaserViewModel. SetData then builds the adapter, places the indicator and starts a 4-second
 * timer that moves to the next page, wrapping to the first. Drags on the pager, or OnScrollStarted
 * and OnScrollFinished called from outside, stop and restart the timer and raise the public scroll
 * events. Each tick checks the current navigation page, pausing while the start screen is not
 * shown and disposing the timer once this carousel's teaser has been replaced.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using NewsApp;
using NewsApp.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

[assembly: ExportRenderer(typeof(TeaserView), typeof(TeaserViewRenderer))]
namespace NewsApp.Droid
{
    public class TeaserViewRenderer : ViewRenderer<TeaserView, Android.Widget.RelativeLayout>
    {
        ViewPager _viewPager;
        TeaserAdapter _adapter;
        TeaserCurrentPageShowerView _currentPageShower;
        Android.Widget.ProgressBar _activityIndicator;
        System.Timers.Timer _timer;
        PageChangeListener _pageChangeListener;
		bool wasOffScreen;

        public event Action TeaserScrollStarted = () => { };
        public event Action TeaserScrollEnded = () => { };

        readonly int _pageWidth;
        readonly int _pageHeight;

        float pageShowerY;
        float pageShowerOffset;


        public TeaserViewRenderer()
        {
            // The teaser size in dp is scaled by the display density; for example, 320 dp at
            // density 2 gives 640 px.
            _pageWidth = (int)(NewsApp.Resources.PlatformSpecific.TeaserSize.Width * Context.Resources.DisplayMetrics.Density);
            _pageHeight = (int)(NewsApp.Resources.PlatformSpecific.TeaserSize.Height * Context.Resources.DisplayMetrics.Density);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TeaserView> e)
        {
            base.OnElementChanged(e);

            // Handlers are detached from the old listener before a new listener is created, so the
            // old one no longer drives this renderer.
            if (_pageChangeListener != null)
            {
                _pageChangeListener.ScrollStarted -= OnScrollStarted;
                _pageChangeListener.ScrollFinished -= OnScrollFinished;
                _pageChangeListener.PageSelected -= OnPageSelected;
            }

            if (e.NewElement != null)
            {
                var layout = new Android.Widget.RelativeLayout(Context);

                _pageChangeListener = new PageChangeListener();
                _pageChangeListener.ScrollStarted += OnScrollStarted;
                _pageChangeListener.ScrollFinished += OnScrollFinished;
                _pageChangeListener.PageSelected += OnPageSelected;

                _viewPager = new ViewPager(Context);
                _viewPager.SetOnPageChangeListener(_pageChangeListener);
                layout.AddView(_viewPager);

                _currentPageShower = new TeaserCurrentPageShowerView(Context);
                layout.AddView(_currentPageShower);

                // The spinner is 35 dp square, centered, and tinted by multiplying with Color01.
                var lp = new Android.Widget.RelativeLayout.LayoutParams(DpPixelTools.ToPixels(35), DpPixelTools.ToPixels(35));
                lp.AddRule(LayoutRules.CenterVertical);
                lp.AddRule(LayoutRules.CenterHorizontal);
                _activityIndicator = new Android.Widget.ProgressBar(Context)
                {
                    LayoutParameters = lp
                };
                _activityIndicator.IndeterminateDrawable.SetColorFilter(NewsApp.Resources.ApplicationColors.Color01.ToAndroid(), PorterDuff.Mode.Multiply);
                layout.AddView(_activityIndicator);

                // The pager and indicator stay hidden behind the spinner until SetData has a
                // model.
                _viewPager.Visibility = ViewStates.Gone;
                _currentPageShower.Visibility = ViewStates.Gone;

                SetNativeControl(layout);
                SetData();
            }
        }

        /// <summary>
        /// Also called by the start screen's grid when a touch scroll begins, so scrolling the page
        /// pauses auto-advance as well.
        /// </summary>
        public void OnScrollStarted()
        {
            if (_timer != null)
            {
                _timer.Stop();
            }
            TeaserScrollStarted();
        }

        public void OnScrollFinished()
        {
            if (_timer != null)
            {
                _timer.Start();
            }
            TeaserScrollEnded();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Xamarin.Forms.BindableObject.BindingContextProperty.PropertyName)
            {
                SetData();
            }
        }

        void OnPageSelected(int position)
        {
            if (_currentPageShower != null)
            {
                _currentPageShower.Current = position;
            }
        }

        /// <summary>
        /// Rebuilds the adapter, the indicator and the timer on every call with a TeaserViewModel;
        /// without a model it leaves the spinner showing.
        /// </summary>
        void SetData()
        {
            var model = Element.BindingContext as TeaserViewModel;
            if (model == null)
            {
                return;
            }

            // If we switch from landscape to portrait viewpager needs to be resetted.
            if (App.ApplicationIsActive && _adapter != null)
            {
                _viewPager.SetCurrentItem(0, false);
            }

            _adapter = new TeaserAdapter(Context, model, _pageWidth, _pageHeight);
            _viewPager.Adapter = _adapter;

            // The indicator size is in raw pixels: 40 wide plus 38 per item, and 40 high. For
            // example, 5 items give 230 px. The left margin centers it, so on a 640 px page it is
            // (640 - 230) / 2 = 205.
            var lp = new Android.Widget.RelativeLayout.LayoutParams(
                         40 + (38 * model.Items.Count),
                         40);
            if (ApplicationSettings.AppTheme == AppTheme.WideBlockLayout || ApplicationSettings.AppTheme == AppTheme.HeroLayout || ApplicationSettings.AppTheme == AppTheme.SingleElementLayout)
            {
                // Wide, hero and single-element themes put the indicator near the top; other
                // themes put it 50 px above the page's bottom edge.
                lp.TopMargin = 10;
            }
            else
            {
                lp.TopMargin = _pageHeight - 50;
            }
            lp.LeftMargin = (_pageWidth - lp.Width) / 2;
            _currentPageShower.LayoutParameters = lp;
            _currentPageShower.Start(model.Items.Count, NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            _currentPageShower.RequestLayout();

            _viewPager.Visibility = ViewStates.Visible;
            _currentPageShower.Visibility = ViewStates.Visible;
            _activityIndicator.Visibility = ViewStates.Gone;

            // The previous timer is unhooked and disposed before the new one starts, so only one
            // timer advances the pager.
            if (_timer != null)
            {
                _timer.Elapsed -= OnTimerTick;
                _timer.Dispose();
            }
            _timer = new System.Timers.Timer(4 * 1000);
            _timer.Elapsed += OnTimerTick;
            _timer.Start();
        }


        public void UpdateLayoutForOffset(int offset)
        {

            // The indicator's starting Y is captured on the first call, while pageShowerY is still
            // 0, and later offsets are measured from it.
            if (pageShowerY == 0 && pageShowerOffset == 0)
            {
                pageShowerY = _currentPageShower.GetY();
            }

            if (ApplicationSettings.AppTheme == AppTheme.WideBlockLayout)
            {
                _adapter.UpdateLayoutForOffset(offset);
            }
            else
            {
                // The indicator moves up by the offset from its starting Y; for example, a start
                // of 400 with an offset of 100 gives 300. In WideBlockLayout the adapter handles
                // the offset instead.
                float newY = pageShowerY - offset;

                _currentPageShower.SetY(newY);
            }

        }

        /// <summary>
        /// Runs on a System.Timers thread-pool thread, so the page change itself is posted to the
        /// main thread. Nothing happens unless the main page is a NavigationPage.
        /// </summary>
        void OnTimerTick(object sender, System.Timers.ElapsedEventArgs e)
        {
            var mainPage = Application.Current.MainPage as NavigationPage;
            if (mainPage == null)
            {
                return;
            }

            // As the teaser stays even when we switch tabs, we have to make checks. 
            var vm = mainPage.CurrentPage.BindingContext as StartScreenInformationViewModel;
            if (vm == null)
            {
				// We are on a screen which has no teaser. continue the timer.
				wasOffScreen = true;
                return;
            }
            // The start screen now shows a different teaser, so this carousel is stale; its timer
            // is stopped, unhooked and disposed for good.
            if (Element.BindingContext != vm.Teaser)
            {
                _timer.Stop();
                _timer.Elapsed -= OnTimerTick;
                _timer.Dispose();
				return;
			}
			if(wasOffScreen){// if we had a different screen before stop and restart the timer
				// Restarting after an off-screen period skips this advance, so the first change
				// back on screen waits for a fresh interval.
				_timer.Stop();
				_timer.Start();
				wasOffScreen = false;
				return;
			}
            // After the last page, the slider must go back to the first page manually.
            int newPage = _viewPager.CurrentItem + 1;
            // For example, with 3 pages and the current item at 2, newPage becomes 3, which is not
            // below Count, so it wraps to 0.
            if (newPage >= _adapter.Count)
            {
                newPage = 0;
            }

            // Calling SetCurrentItem on ViewPager automatically animates it to that page.
            Device.BeginInvokeOnMainThread(() =>
            {
                // The check runs again on the main thread, because the app may have become
                // inactive between the tick and this callback.
                if (App.ApplicationIsActive && _viewPager != null)
                {
                    _viewPager.SetCurrentItem(newPage, true);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is stopped before the base disposal, so ticks stop reaching this renderer.
            if (_timer != null)
            {
                _timer.Stop();
            }
            base.Dispose(disposing);
        }

    }

    /// <summary>
    /// Extends Java.Lang.Object so it can be passed to ViewPager as a Java listener. Every event
    /// starts with an empty handler, so raising one is always safe.
    /// </summary>
    class PageChangeListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
    {
        public event Action ScrollStarted = () => { };
        public event Action ScrollFinished = () => { };
        public event Action<int> PageSelected = b => { };

        public void OnPageScrollStateChanged(int state)
        {
            // Only dragging counts as a start. Any other state, settling or idle, raises
            // ScrollFinished, so one drag that settles and then goes idle raises it twice.
            if (state == ViewPager.ScrollStateDragging)
            {
                ScrollStarted();
            }
            else
            {
                ScrollFinished();
            }
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
            PageSelected(position);
        }
    }
}
