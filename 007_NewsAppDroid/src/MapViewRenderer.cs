/*
 * Renders a MapView element as a Google MapView that shows one pin at the LocationInfo of a
 * MapInformationViewModel binding context. The native map is created once, on the first non-null
 * element, and SetMap then centres and pins it. SetMap runs only from OnElementChanged, so later
 * changes to the binding context do not move the pin. Dispose pauses and destroys the MapView to
 * close the lifecycle opened in OnElementChanged.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.MapView), typeof(NewsApp.Droid.MapViewRenderer))]
namespace NewsApp.Droid
{
    public class MapViewRenderer : ViewRenderer<MapView, Android.Gms.Maps.MapView>
    {
        GoogleMap _map;
        bool _mapInited = false;

        protected override void OnElementChanged(ElementChangedEventArgs<MapView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                if (!_mapInited)
                {
                    var googleMapView = new Android.Gms.Maps.MapView(Context);
                    googleMapView.OnCreate(null);
                    googleMapView.OnResume();
                    _map = googleMapView.Map;
                    _map.UiSettings.CompassEnabled = true;
                    _map.UiSettings.MyLocationButtonEnabled = true;
                    _map.UiSettings.MapToolbarEnabled = true;
                    _map.UiSettings.ZoomControlsEnabled = true;
                    // Enabling the my-location layer throws without location permission; the empty
                    // catch keeps the map usable.
                    try
                    {
                        _map.MyLocationEnabled = true;
                    }
                    catch { }
                    _mapInited = true;

                    SetNativeControl(googleMapView);
                }

                SetMap();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Control is null if no element ever arrived.
            if (disposing && Control != null)
            {
                Control.OnPause();
                Control.OnDestroy();
            }
            base.Dispose(disposing);
        }

        private void SetMap()
        {
            var mapViewModel = this.Element.BindingContext as MapInformationViewModel;
            // Any other binding context leaves the map empty and unmoved.
            if(mapViewModel != null)
            {
                var position = new LatLng(mapViewModel.LocationInfo.Latitude, mapViewModel.LocationInfo.Longitude);
                _map.Clear();
                // Zoom level 13, with the camera moved at once rather than animated.
                var update = CameraUpdateFactory.NewLatLngZoom(position, 13f);
                _map.MoveCamera(update);
                var markerOptions = new MarkerOptions();
                markerOptions.SetPosition(position);
                _map.AddMarker(markerOptions);
            }
        }
    }
}
