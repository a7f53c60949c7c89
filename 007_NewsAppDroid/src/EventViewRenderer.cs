/*
 * Android renderer for the event page. It inflates a scrolling layout and styles its title,
 * address, time, calendar row, web content and map. It fills them in as the base class calls the
 * Set* overrides for the view model's values. The calendar switch drives the view model's add and
 * remove commands, and SetIsInCalendar pushes the view model's state back into the switch without
 * firing them. HTML content loads into a hidden WebView that fades in once the page finishes, and
 * links tapped in it go to Device.OpenUri. The Google map is created on the first SetLocation and
 * reused afterwards.
 */
using System;

using Android.Animation;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.EventView), typeof(NewsApp.Droid.EventViewRenderer))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Implements IVisualElementRenderer itself rather than deriving from a ViewRenderer, so it
    /// exposes the inflated ScrollView as its ViewGroup and raises ElementChanged on its own.
    /// </summary>
    public class EventViewRenderer : EventRendererBase, IVisualElementRenderer
    {
        readonly VisualElementTracker _tracker;
        readonly Android.Widget.ScrollView _view;
        readonly TextView _title;
        readonly TextView _address;
        readonly TextView _time;
        readonly ImageView _image;
        readonly Android.Views.View _calendarTopLine;
        readonly TextView _calendarTitle;
        readonly Android.Widget.Switch _calendarSwitch;
        readonly Android.Views.View _calendarBottomLine;
        readonly Android.Widget.ProgressBar _progress;
        readonly Android.Webkit.WebView _contentWebView;
        readonly PageFinishedWebViewClient _webClient;
        readonly Android.Views.View _mapLine;
        readonly Android.Views.View _mapContainer;
        GoogleMap _map;
        /// <summary>
        /// Set once the MapView has been created and resumed; it guards the one-time setup in
        /// SetLocation.
        /// </summary>
        bool _mapInited = false;

        public EventViewRenderer()
        {
            // The RelativeLayout only supplies layout parameters to the inflated view;
            // attachToRoot is false, so the ScrollView is not added to it.
            var parent = new Android.Widget.RelativeLayout (Xamarin.Forms.Forms.Context);
            _view = (Xamarin.Forms.Forms.Context as Activity).LayoutInflater.Inflate (Resource.Layout.EventView, parent, false).JavaCast<Android.Widget.ScrollView>();

            _image = _view.FindViewById<ImageView> (Resource.Id.ImageView);

            _title = _view.FindViewById<TextView>(Resource.Id.TitleTextView);
            _title.SetLines(1);
            _title.Ellipsize = TextUtils.TruncateAt.End;
            _title.SetTextColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            _title.TextSize = 15;
            _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");

            _address = _view.FindViewById<TextView>(Resource.Id.AddressTextView);
            _address.SetLines(2);
            _address.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());
            _address.TextSize = 11;
            _address.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");

            _time = _view.FindViewById<TextView>(Resource.Id.TimeTextView);
            _time.SetLines(2);
            _time.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());
            _time.TextSize = 11;
            _time.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");

            _calendarTopLine = _view.FindViewById(Resource.Id.CalendarTopLineView);
            _calendarTopLine.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());

            _calendarTitle = _view.FindViewById<TextView>(Resource.Id.CalendarTextView);
            _calendarTitle.SetLines(1);
            _calendarTitle.Ellipsize = TextUtils.TruncateAt.End;
            _calendarTitle.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());
            _calendarTitle.TextSize = 15;
            _calendarTitle.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");

            _calendarSwitch = _view.FindViewById<Android.Widget.Switch>(Resource.Id.CalendarSwitch);
            // Hooked here, and unhooked for a moment by SetIsInCalendar.
            _calendarSwitch.CheckedChange += OnCalendarSwitch;

            _calendarBottomLine = _view.FindViewById(Resource.Id.CalendarBottomLineView);
            _calendarBottomLine.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());

            _progress = _view.FindViewById<Android.Widget.ProgressBar>(Resource.Id.ProgressBar);
            // Multiply mode tints the spinner's drawable toward Color01.
            _progress.IndeterminateDrawable.SetColorFilter(NewsApp.Resources.ApplicationColors.Color01.ToAndroid(), PorterDuff.Mode.Multiply);

            _contentWebView = _view.FindViewById<Android.Webkit.WebView>(Resource.Id.WebView);
            _contentWebView.Settings.JavaScriptEnabled = true;
            // Requests from this view carry the default user agent followed by " InAppBrowser".
            _contentWebView.Settings.UserAgentString = _contentWebView.Settings.UserAgentString + " InAppBrowser";
            _contentWebView.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            _webClient = new PageFinishedWebViewClient();
            _webClient.PageFinished += OnPageFinished;
            _webClient.UrlLoadingStarted += OnUrlLoadingStarted;
            _contentWebView.SetWebViewClient(_webClient);
            // The view starts fully transparent; OnPageFinished fades it to opaque, so a partly
            // loaded page is not shown.
            _contentWebView.Alpha = 0;

            _mapContainer = _view.FindViewById(Resource.Id.MapContainer);

            _mapLine = _view.FindViewById(Resource.Id.MapLine);
            _mapLine.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());

            // The tracker keeps the native view's position and size in step with the Forms
            // element.
            _tracker = new VisualElementTracker (this);
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public VisualElementTracker Tracker
        {
            get { return _tracker; }
        }

        public ViewGroup ViewGroup
        {
            get { return _view; }
        }

        public VisualElement Element
        {
            get { return VisualElement; }
        }

        /// <summary>
        /// SetIsInCalendar detaches this handler while it sets Checked, so syncing the switch from
        /// the view model runs no add or remove command.
        /// </summary>
        private void OnCalendarSwitch(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                ViewModel.AddToCalendarCommand.Execute(null);
            }
            else
            {
                ViewModel.RemovFromCalendarCommand.Execute(null);
            }
        }

        protected override void SetTitle()
        {
            _title.Text = ViewModel.Title;
        }

        protected override void SetAddress()
        {
            _address.Text = ViewModel.Address;
        }

        protected override void SetTime()
        {
            _time.Text = ViewModel.Time;
        }

        protected override void SetImage()
        {
            // An empty image path leaves whatever image the view already shows.
            if(!string.IsNullOrEmpty(ViewModel.Image))
            {
                ImageLoader.Load(ViewModel.Image, _image);
            }
        }

        protected override void SetIsLoading()
        {
            // Gone, rather than Invisible, takes the spinner out of the layout; SetShowContent and
            // SetShowMap use Gone the same way, so hidden parts take no space.
            _progress.Visibility = ViewModel.IsLoading ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void SetContent()
        {
            // Using App.Config.Url as the base URL lets relative links and resources in the HTML
            // resolve against that site.
            if(!string.IsNullOrEmpty(ViewModel.Content))
            {
                _contentWebView.LoadDataWithBaseURL(App.Config.Url, ViewModel.Content, "text/html", "UTF-8", null);
            }
        }

        protected override void SetPlay()
        {
            _contentWebView.LoadUrl(string.Empty);
        }

        protected override void SetShowContent()
        {
            _contentWebView.Visibility = ViewModel.IsShowContent ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void SetShowMap()
        {
            _mapContainer.Visibility = ViewModel.IsShowMap ? ViewStates.Visible : ViewStates.Gone;
            _mapLine.Visibility = ViewModel.IsShowMap ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void SetLocation()
        {
            // MapView needs its lifecycle methods forwarded by its host, so OnCreate and OnResume
            // are called here before the map is read. Scroll and zoom gestures are turned off, so
            // touches don't pan or zoom the map.
            if (!_mapInited)
            {
                var googleMapView = _view.FindViewById<Android.Gms.Maps.MapView>(Resource.Id.MapView);
                googleMapView.OnCreate(null);
                googleMapView.OnResume();
                _map = googleMapView.Map;
                _map.UiSettings.MapToolbarEnabled = false;
                _map.UiSettings.ScrollGesturesEnabled = false;
                _map.UiSettings.ZoomGesturesEnabled = false;
                _mapInited = true;
            }

            var position = new LatLng(ViewModel.Location.Latitude, ViewModel.Location.Longitude);
            // Clear removes the previous marker before the new one is added, so the map shows one
            // pin at a time.
            _map.Clear();
            // Centres the camera on the event location at zoom level 13, with no animation.
            var update = CameraUpdateFactory.NewLatLngZoom(position, 13f);
            _map.MoveCamera(update);
            var markerOptions = new MarkerOptions();
            markerOptions.SetTitle(ViewModel.Location.Title);
            // The marker carries the location title, which its info window shows when the marker
            // is tapped.
            markerOptions.SetPosition(position);
            _map.AddMarker(markerOptions);
        }

        protected override void SetIsInCalendar()
        {
            _calendarSwitch.CheckedChange -= OnCalendarSwitch;
            _calendarSwitch.Checked = ViewModel.IsInCalendar;
            _calendarSwitch.CheckedChange += OnCalendarSwitch;
        }

        protected override void SetCalendarTitle()
        {
            _calendarTitle.Text = ViewModel.CalendatTitle;
        }

        private void OnPageFinished()
        {
            // Notifies the view model, then starts a 400 ms fade-in; AccelerateInterpolator makes
            // the fade start slowly and speed up.
            ViewModel.LoadedCommand.Execute(null);
            _contentWebView.Animate().SetDuration(400).Alpha(1).SetInterpolator(new AccelerateInterpolator());
        }

        private void OnUrlLoadingStarted(string url)
        {
            // Hands every URL the web client reports to Device.OpenUri.
            Device.OpenUri(new System.Uri(url));
        }

        public void SetElement(VisualElement element)
        {
            // Keeps the previous element so ElementChanged listeners receive both the old and the
            // new one.
            var oldElement = VisualElement;
            VisualElement = element;

            if (ElementChanged != null)
                ElementChanged(this, new VisualElementChangedEventArgs(oldElement, element));
        }

        public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            // Asks for exactly the given constraints, so the view fills whatever space it is
            // offered.
            return new SizeRequest (new Size (widthConstraint, heightConstraint));
        }

        public void UpdateLayout()
        {
            _tracker.UpdateLayout();
        }

        public void Dispose()
        {
            _view.Dispose();
        }
    }
}
