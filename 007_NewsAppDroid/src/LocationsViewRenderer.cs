/*
 * Shows each located item of a LocationsInformationViewModel as a coloured pin on a Google map
 * inside a RelativeLayout. The map is built once, on the first non-null element; later element or
 * binding-context changes only swap the view model through SetViewModel. Any property change on
 * the view model rebuilds all pins through SetLocation. SetLocation also keeps _markers mapping
 * each marker id to its item, so tapping an info window runs that item's ClickCommand.
 */
using System.Linq;
using System.Collections.Generic;

using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.LocationsView), typeof(NewsApp.Droid.LocationsViewRenderer))]
namespace NewsApp.Droid
{
    public class LocationsViewRenderer : ViewRenderer<LocationsView, Android.Widget.RelativeLayout>
    {
        bool _mapInited = false;
        GoogleMap _map;
        Android.Widget.RelativeLayout _layout;
        LocationsInformationViewModel _viewModel;
        Dictionary<string, LocationItemViewModel> _markers;

        protected override void OnElementChanged(ElementChangedEventArgs<LocationsView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                // A reused renderer keeps its layout and map; only the view model is bound again.
                if(!_mapInited)
                {
                    _layout = new Android.Widget.RelativeLayout(Context);
                    SetNativeControl(_layout);

                    var googleMapView = new Android.Gms.Maps.MapView(Context);
                    googleMapView.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.MatchParent);
                    // The MapView is created directly rather than in a fragment, so its OnCreate
                    // and OnResume are called here before the map is read.
                    googleMapView.OnCreate(null);
                    googleMapView.OnResume();
                    _map = googleMapView.Map;
                    _map.UiSettings.CompassEnabled = true;
                    _map.UiSettings.MyLocationButtonEnabled = true;
                    _map.UiSettings.MapToolbarEnabled = true;
                    _map.UiSettings.ZoomControlsEnabled = true;
                    // Enabling the my-location layer throws when location permission is missing;
                    // the empty catch leaves the map working without it.
                    try
                    {
                        _map.MyLocationEnabled = true;
                    }
                    catch { }
                    _mapInited = true;

                    _markers = new Dictionary<string, LocationItemViewModel>();
                    // Marker ids are the keys stored by SetLocation, which clears and refills
                    // _markers together with the map.
                    _map.InfoWindowClick += (sender, ev) =>
                    {
                        var marker = ev.Marker;
                        var viewModel = _markers[marker.Id];
                        viewModel.ClickCommand.Execute(null);
                    };

                    _layout.AddView(googleMapView);
                }

                SetViewModel();
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == VisualElement.BindingContextProperty.PropertyName)
            {
                SetViewModel();
            }
        }

        private void SetViewModel()
        {
            // Unhooking the old view model stops it from refreshing this map, and stops a second
            // handler being added when the same one is bound again.
            if(_viewModel != null)
            {
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }

            // A binding context of any other type leaves _viewModel null, which SetLocation treats
            // as no pins.
            _viewModel = this.Element.BindingContext as LocationsInformationViewModel;

            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            }

            SetLocation();
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every property change, whatever its name, redraws all pins and moves the camera
            // again.
            SetLocation();
        }

        private void SetLocation()
        {
            // Both are cleared together, so no stale marker id points at an old item.
            _map.Clear();
            _markers.Clear();
            if(_viewModel != null && _viewModel.Items != null)
            {
                LatLngBounds.Builder builder = new LatLngBounds.Builder();
                foreach(var item in _viewModel.Items)
                {
                    var markerOptions = new MarkerOptions();
                    // Latitude and Longitude are nullable; an item without coordinates gets no pin.
                    if (!item.Latitude.HasValue || !item.Longitude.HasValue)
                        continue;
                    markerOptions.SetPosition(new LatLng(item.Latitude.Value, item.Longitude.Value));
                    markerOptions.SetTitle(item.Title);
                    markerOptions.SetSnippet(item.Address);
                    markerOptions.InvokeIcon(ConvertPinTypeToBitmapDescriptor(item.PinType));
                    var marker = _map.AddMarker(markerOptions);
                    _markers.Add(marker.Id, item);
                    builder.Include(markerOptions.Position);
                }
                // Building bounds with no points included throws, so the camera only moves when
                // there is at least one pin.
                if(_markers.Count > 0)
                {
                    // Fits every pin into a rectangle the size of the display, with 100 pixels of
                    // padding.
                    var boundsUpdate = CameraUpdateFactory.NewLatLngBounds(builder.Build(), this.Resources.DisplayMetrics.WidthPixels, this.Resources.DisplayMetrics.HeightPixels, 100);
                    _map.AnimateCamera(boundsUpdate);
                }
            }
        }

        private BitmapDescriptor ConvertPinTypeToBitmapDescriptor(LocationPinType pinType)
        {
            switch(pinType)
            {
                case LocationPinType.Green:
                    return BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueGreen);
                case LocationPinType.Violet:
                    return BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueMagenta);
                case LocationPinType.Red:
                // Red and any unlisted pin type fall back to the red default marker.
                default:
                    return BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueRed);

            }
        }
    }
}
