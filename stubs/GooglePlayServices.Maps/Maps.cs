// Stand-in for Google Play services Maps (Android.Gms.Maps): a map view whose GoogleMap keeps markers, camera and settings; nothing is drawn and no map tiles are fetched.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public static partial class MapsInitializer
    {
        public static int Initialize(Context context) => 0;
    }

    public partial interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    /// <summary>The map of a MapView; GetMapAsync hands it over on the main queue.</summary>
    public partial class MapView : Android.Widget.FrameLayout
    {
        GoogleMap _map;

        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// The options are ignored, so lite mode and other settings given there have no effect.
        /// </summary>
        public MapView(Context context, GoogleMapOptions options) : base(context) { }
        protected MapView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public GoogleMap Map => _map ??= new GoogleMap();

        public void GetMapAsync(IOnMapReadyCallback callback) => new Handler(Looper.MainLooper).Post(() => callback.OnMapReady(Map));
        /// <summary>
        /// These lifecycle calls do nothing here, where the library's MapView needs each of them
        /// forwarded to create, run and free the map.
        /// </summary>
        public void OnCreate(Bundle savedInstanceState) { }
        public void OnStart() { }
        public void OnResume() { }
        public void OnPause() { }
        public void OnStop() { }
        public void OnDestroy() { }
        public void OnLowMemory() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }

    public partial class GoogleMapOptions : Java.Lang.Object
    {
        public GoogleMapOptions InvokeLiteMode(bool liteMode) => this;
    }

    public partial class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;
        public bool MapToolbarEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool ScrollGesturesEnabled { get; set; } = true;
        public bool ZoomControlsEnabled { get; set; }
        public bool ZoomGesturesEnabled { get; set; } = true;
        public bool RotateGesturesEnabled { get; set; } = true;
        public bool TiltGesturesEnabled { get; set; } = true;
        public void SetAllGesturesEnabled(bool enabled) { ScrollGesturesEnabled = ZoomGesturesEnabled = RotateGesturesEnabled = TiltGesturesEnabled = enabled; }
    }

    public partial class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) { Apply = apply; }
        internal Func<CameraPosition, CameraPosition> Apply { get; }
    }

    public static partial class CameraUpdateFactory
    {
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(_ => cameraPosition);
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate(c => new CameraPosition(latLng, c.Zoom, c.Tilt, c.Bearing));
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(c => new CameraPosition(latLng, zoom, c.Tilt, c.Bearing));
        public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate(c => new CameraPosition(c.Target, zoom, c.Tilt, c.Bearing));
        /// <summary>
        /// Only centres the camera on the bounds and keeps the zoom; the library also picks the
        /// zoom that fits the bounds inside the padding.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(c => new CameraPosition(bounds.Center, c.Zoom, c.Tilt, c.Bearing));
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding) => NewLatLngBounds(bounds, padding);
    }

    /// <summary>Keeps the markers added and the camera position; a marker tap is delivered by TapMarker.</summary>
    public partial class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        readonly List<Marker> _markers = new List<Marker>();
        IOnMarkerClickListener _markerClickListener;

        internal GoogleMap() { }

        public UiSettings UiSettings { get; } = new UiSettings();
        public bool MyLocationEnabled { get; set; }
        public int MapType { get; set; } = MapTypeNormal;
        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2, 0, 0);
        public IReadOnlyList<Marker> Markers => _markers;

        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

        public Marker AddMarker(MarkerOptions options)
        {
            // Ids come from the current marker count, so after Remove or Clear an id can repeat,
            // where the library's ids keep counting up.
            var m = new Marker(this, "m" + _markers.Count, options);
            _markers.Add(m);
            return m;
        }

        internal void Remove(Marker marker) => _markers.Remove(marker);
        public void Clear() => _markers.Clear();
        public void MoveCamera(CameraUpdate update) => CameraPosition = update.Apply(CameraPosition);
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);
        /// <summary>
        /// Moves at once and calls OnFinish before returning, where the library calls it when the
        /// animation ends.
        /// </summary>
        public void AnimateCamera(CameraUpdate update, int durationMs, ICancelableCallback callback) { MoveCamera(update); callback?.OnFinish(); }
        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => _markerClickListener = listener;

        /// <summary>A tap on the marker, as the map would report it: the listener, then MarkerClick; unhandled taps open the info window.</summary>
        public bool TapMarker(Marker marker)
        {
            if (_markerClickListener != null && _markerClickListener.OnMarkerClick(marker)) return true;
            var e = new MarkerClickEventArgs(false, marker);
            MarkerClick?.Invoke(this, e);
            return e.Handled;
        }

        public void TapInfoWindow(Marker marker) => InfoWindowClick?.Invoke(this, new InfoWindowClickEventArgs(marker));

        public partial interface IOnMarkerClickListener { bool OnMarkerClick(Marker marker); }
        public partial interface ICancelableCallback { void OnCancel(); void OnFinish(); }

        public partial class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(bool handled, Marker marker) { Handled = handled; Marker = marker; }
            public bool Handled { get; set; }
            public Marker Marker { get; }
        }

        public partial class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public partial class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => $"lat/lng: ({Latitude},{Longitude})";
    }

    public partial class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        /// <summary>
        /// Averages the longitudes, so bounds that cross the 180th meridian get a centre on the far
        /// side: southwest 170 and northeast -170 give 0 here, where the library's centre is 180.
        /// </summary>
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        public partial class Builder : Java.Lang.Object
        {
            double _s = double.MaxValue, _w = double.MaxValue, _n = double.MinValue, _e = double.MinValue;
            public Builder Include(LatLng point)
            {
                _s = Math.Min(_s, point.Latitude); _n = Math.Max(_n, point.Latitude);
                // Takes the plain minimum and maximum longitude, where the library's builder
                // extends the bounds the shorter way round the globe.
                _w = Math.Min(_w, point.Longitude); _e = Math.Max(_e, point.Longitude);
                return this;
            }
            public LatLngBounds Build()
            {
                if (_s > _n) throw new Java.Lang.IllegalStateException("no included points");
                return new LatLngBounds(new LatLng(_s, _w), new LatLng(_n, _e));
            }
        }
    }

    public partial class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }
        public LatLng Target { get; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }
        public static Builder InvokeBuilder() => new Builder();

        public partial class Builder : Java.Lang.Object
        {
            LatLng _target = new LatLng(0, 0);
            float _zoom, _tilt, _bearing;
            public Builder Target(LatLng location) { _target = location; return this; }
            public Builder Zoom(float zoom) { _zoom = zoom; return this; }
            public Builder Tilt(float tilt) { _tilt = tilt; return this; }
            public Builder Bearing(float bearing) { _bearing = bearing; return this; }
            public CameraPosition Build() => new CameraPosition(_target, _zoom, _tilt, _bearing);
        }
    }

    public partial class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(string source) { Source = source; }
        public string Source { get; }
    }

    public static partial class BitmapDescriptorFactory
    {
        public const float HueRed = 0f;
        public const float HueOrange = 30f;
        public const float HueYellow = 60f;
        public const float HueGreen = 120f;
        public const float HueCyan = 180f;
        public const float HueAzure = 210f;
        public const float HueBlue = 240f;
        public const float HueViolet = 270f;
        public const float HueMagenta = 300f;
        public const float HueRose = 330f;

        public static BitmapDescriptor DefaultMarker() => new BitmapDescriptor("default");
        /// <summary>
        /// Takes any hue, where the library throws IllegalArgumentException for a hue below 0 or at
        /// 360 or above.
        /// </summary>
        public static BitmapDescriptor DefaultMarker(float hue) => new BitmapDescriptor("default:" + hue);
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor("resource:" + resourceId);
        /// <summary>
        /// The bitmap itself is not kept; only its kind is recorded.
        /// </summary>
        public static BitmapDescriptor FromBitmap(Android.Graphics.Bitmap image) => new BitmapDescriptor("bitmap");
        public static BitmapDescriptor FromAsset(string assetName) => new BitmapDescriptor("asset:" + assetName);
    }

    public partial class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public float AnchorU { get; private set; } = 0.5f;
        public float AnchorV { get; private set; } = 1f;
        public bool Draggable { get; private set; }

        public MarkerOptions SetPosition(LatLng position) { Position = position; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
        public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
        public MarkerOptions Anchor(float u, float v) { AnchorU = u; AnchorV = v; return this; }
        public MarkerOptions InvokeDraggable(bool draggable) { Draggable = draggable; return this; }
    }

    public partial class Marker : Java.Lang.Object
    {
        readonly GoogleMap _map;
        internal Marker(GoogleMap map, string id, MarkerOptions options)
        {
            _map = map; Id = id; Position = options.Position; Title = options.Title; Snippet = options.Snippet; Icon = options.Icon;
        }
        public string Id { get; }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public BitmapDescriptor Icon { get; private set; }
        public bool Visible { get; set; } = true;
        public bool IsInfoWindowShown { get; private set; }
        public void SetIcon(BitmapDescriptor icon) => Icon = icon;
        public void ShowInfoWindow() => IsInfoWindowShown = true;
        public void HideInfoWindow() => IsInfoWindowShown = false;
        public void Remove() => _map.Remove(this);
    }
}
