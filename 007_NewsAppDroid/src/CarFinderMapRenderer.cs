/*
 * Renders a CarFinderMap as a native Google Maps MapView that shows a car marker and a
 * user-location marker, and feeds device location fixes back into the view model. OnElementChanged
 * first hooks the view model's show-location events, then creates the MapView, whose map arrives
 * later in OnMapReady. OnMapReady stores the map, hooks marker clicks, draws any known car
 * location and starts location updates. Location fixes then flow through OnLocationChanged into
 * the view model and the user marker. Every marker and camera call goes through _map, so those
 * paths rely on OnMapReady having run.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using NewsApp.Droid.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System.Linq;
using Location = NewsApp.Location;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.CarFinderMap), typeof(NewsApp.Droid.CarFinderMapRenderer))]
namespace NewsApp.Droid
{
	public class CarFinderMapRenderer : ViewRenderer<CarFinderMap, Android.Gms.Maps.MapView>, IOnMapReadyCallback, ILocationListener
	{
		private GoogleMap _map;
        /// <summary>
        /// Set by the first location fix, so the camera centres on the user only once; later fixes
        /// only move the marker.
        /// </summary>
        private bool userLoactionWasShowed;
		/// <summary>
		/// Becomes true in OnMapReady; from then on AddMapView won't build a second MapView on a
		/// later element change.
		/// </summary>
		private bool _mapInited;
		/// <summary>
		/// A null field means that marker is not on the map. ClickOnMarker compares clicked ids
		/// against _carAnnotation.
		/// </summary>
		private Marker _carAnnotation, _userLocation;
		private CarFinderViewModel _viewModel;
		private LocationManager _locationManager;
		/// <summary>
		/// The first enabled fine-accuracy provider, or string.Empty when none matches; OnMapReady
		/// requests no updates in that case.
		/// </summary>
		private string _locationProvider;

		public CarFinderMapRenderer()
		{
		}

		protected override void Dispose (bool disposing)
		{
			// Both fields are set only in OnMapReady, so they may still be null here.
			if (disposing)
			{
				// Unregistering the listener stops the location manager from calling back into a
				// disposed renderer.
				if (_locationManager != null)
					_locationManager.RemoveUpdates(this);
				if (_map != null)
					_map.MarkerClick -= ClickOnMarker;
				// Detaching both handlers keeps the view model from holding a reference to this
				// renderer and invoking it after disposal.
				if (_viewModel != null)
				{
					_viewModel.ShowUserLocationHandler -= ShowUserLocation;
					_viewModel.ShowCarLocationHandler -= ShowCarLocation;
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// The view model is bound before the map view is created because OnMapReady reads
		/// _viewModel.CarLocation.
		/// </summary>
		protected override void OnElementChanged (ElementChangedEventArgs<CarFinderMap> e)
		{
			base.OnElementChanged (e);
			if (Element != null) {
                FillViewModel();
				AddMapView ();
			}
		}

        private void AddMapView()
        {
			if (!_mapInited)
			{
				var mapView = new Android.Gms.Maps.MapView (Context);
				// This MapView lives outside an activity's lifecycle, so OnCreate and OnResume are
				// called by hand before the map is requested.
				mapView.OnCreate (null);
				mapView.OnResume ();
				mapView.GetMapAsync (this);
				SetNativeControl (mapView);
			}
        }

        private void FillViewModel()
        {
            // The binding context must be a CarFinderViewModel here; the cast result is
            // dereferenced right away.
            _viewModel = Element.BindingContext as CarFinderViewModel;
            _viewModel.ShowUserLocationHandler += ShowUserLocation;
            _viewModel.ShowCarLocationHandler += ShowCarLocation;
        }

        /// <summary>
        /// Raised by the view model and by the first location fix. Does nothing while no current
        /// location is known.
        /// </summary>
        private void ShowUserLocation(object sender, EventArgs e)
        {
            if (_viewModel.CurrentLocation != null)
            {
                var location = new LatLng(_viewModel.CurrentLocation.Latitude, _viewModel.CurrentLocation.Longitude);
                MoveCameraToPosition(location);
            }
        }

        /// <summary>
        /// Shared by both show-location paths: centres on the point at zoom level 12 and jumps
        /// there without animation.
        /// </summary>
        private void MoveCameraToPosition(LatLng location)
        {
            var builder = CameraPosition.InvokeBuilder();
            builder.Target(location);
            builder.Zoom(12);
            var cameraPosition = builder.Build();
            var cameraUpdate = CameraUpdateFactory.NewCameraPosition(cameraPosition);
            _map.MoveCamera(cameraUpdate);
        }

        private void ShowCarLocation(object sender, EventArgs e)
        {
            if (_viewModel.CarLocation != null)
            {
                var location = new LatLng(_viewModel.CarLocation.Latitude, _viewModel.CarLocation.Longitude);
                MoveCameraToPosition(location);
            }
        }

        protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only CarLocation changes are handled. A non-null value adds a marker when none
            // exists, and null removes the current one.
            if (e.PropertyName == CarFinderMap.CarLocationProperty.PropertyName)
            {
                var location = Element.CarLocation;
                // A new car location while a marker exists moves the marker.
                if (location != null && _carAnnotation == null)
                {
                    AddCarAnnotation(location);
                }
                else if (location != null)
                {
                    _carAnnotation.Position = new LatLng(location.Latitude, location.Longitude);
                }
                else
                {
                    RemoveCarAnnotation();
                }
            }
        }

        private void AddCarAnnotation(Location carLocation)
        {
            // Anchor (0.5, 0.75) puts the coordinate at the icon's horizontal centre, three
            // quarters of the way down from its top edge.
            _carAnnotation = AddMarker(carLocation, GetParkingPlaceIcon(), 0.5f, 0.75f);
        }

        /// <summary>
        /// The user marker is created on the first fix and only repositioned afterwards.
        /// </summary>
        private void UpdateUserLocation(Location location)
        {
            if (_userLocation != null) {
                _userLocation.Position = new LatLng (location.Latitude, location.Longitude); 
				}
			else
			{
				_userLocation = AddMarker(location, GetCurrentLocationIcon(), 0.5f, 0.75f);
			}
		}

        /// <summary>
        /// Returns the added marker so callers keep a handle to move or remove it later.
        /// </summary>
        private Marker AddMarker(Location location, BitmapDescriptor bitMap, float anchorU, float anchorV)
        {
            var marker = new MarkerOptions();
            marker.SetPosition(new LatLng(location.Latitude, location.Longitude));
            marker = marker.Anchor(anchorU, anchorV);
            marker.InvokeIcon(bitMap);
            return _map.AddMarker(marker);
        }

        private BitmapDescriptor GetParkingPlaceIcon()
        {
            var icon = Resource.Drawable.icon_car_marker;
            return BitmapDescriptorFactory.FromResource(icon);
        }

        private BitmapDescriptor GetCurrentLocationIcon()
        {
            var icon = Resource.Drawable.icon_user_location_marker;
            return BitmapDescriptorFactory.FromResource(icon);
        }

        /// <summary>
        /// Clearing the field lets the next non-null CarLocation create a fresh marker through
        /// AddCarAnnotation.
        /// </summary>
        private void RemoveCarAnnotation()
        {
            if (_carAnnotation != null)
            {
                _carAnnotation.Remove();
                _carAnnotation = null;
            }
        }

        /// <summary>
        /// Only the car and user markers are ever added, so any click that isn't on the car marker
        /// lands on the user marker.
        /// </summary>
        private void ClickOnMarker(object sender, GoogleMap.MarkerClickEventArgs e)
        {
            var marker = e.Marker;
            if (_carAnnotation != null && marker.Id == _carAnnotation.Id)
            {
                _viewModel.SelectCarLocation();
            }
            else
            {
                _viewModel.SelectUserLocation();
            }
        }

		#region IOnMapReadyCallback implementation

		public void OnMapReady (GoogleMap googleMap)
		{
			// Clear empties the map before any marker is added. The built-in my-location layer and
			// button are turned off because the user's position is drawn with its own marker.
			googleMap.Clear ();
			_map = googleMap;
			_map.MarkerClick += ClickOnMarker;
			_map.MyLocationEnabled = false;
			_map.UiSettings.MyLocationButtonEnabled = false;
			_mapInited = true;
			if (_viewModel.CarLocation != null)
			{
                AddCarAnnotation(_viewModel.CarLocation);
			}

			Invalidate ();

			InitializeLocationManager ();
			if (!_locationProvider.Equals(string.Empty))
			{
				// A minimum time of 0 and a minimum distance of 0 ask the provider for every fix
				// it produces.
				_locationManager.RequestLocationUpdates(_locationProvider, 0, 0, this);
			}
		}

		#endregion

		private void InitializeLocationManager()
		{
			_locationManager = (LocationManager)Android.App.Application.Context.GetSystemService (Android.Content.Context.LocationService);
			Criteria criteriaForLocationService = new Criteria {
				Accuracy = Accuracy.Fine
			};
			// Passing true limits the list to providers that are currently enabled.
			System.Collections.Generic.IList<string> acceptableLocationProviders = _locationManager.GetProviders(criteriaForLocationService, true);

			if (acceptableLocationProviders.Any())
			{
				_locationProvider = acceptableLocationProviders.First();
			}
			else
			{
				_locationProvider = string.Empty;
			}
		}

        #region ILocationListener implementation

        public void OnLocationChanged(Android.Locations.Location location)
        {
            // CurrentLocation is set before ShowUserLocation runs because that method reads it.
            _viewModel.CurrentLocation = new Location() { Longitude= location.Longitude, Latitude= location.Latitude };
            if (!userLoactionWasShowed)
            {
                userLoactionWasShowed = true;
                ShowUserLocation(this, EventArgs.Empty);
            }
            UpdateUserLocation(_viewModel.CurrentLocation);
        }

		/// <summary>
		/// The provider and status callbacks are required by ILocationListener but are left empty,
		/// so changes in provider state are ignored.
		/// </summary>
		public void OnProviderDisabled (string provider)
		{

		}

		public void OnProviderEnabled (string provider)
		{

		}

		public void OnStatusChanged (string provider, Availability status, Bundle extras)
		{

		}
		#endregion
	}
}
