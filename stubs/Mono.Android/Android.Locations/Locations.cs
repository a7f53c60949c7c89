// Stand-in for Mono.Android's Android.Locations: the device position is a setting ($ANDROID_LOCATION, "latitude,longitude"), given by the "gps" provider; without it no provider is enabled; no geocoding service here (no addresses); Location and Address as plain values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.Locations
{
    /// <summary>
    /// Every provider query reads $ANDROID_LOCATION again, so setting or clearing it changes the
    /// enabled providers and the last known position at the next call. A listener gets at most one
    /// position, posted to the main looper when it registers, and only if it is still registered
    /// when the post runs.
    /// </summary>
    public enum Accuracy { NoRequirement = 0, Fine = 1, Coarse = 2, Low = 1, Medium = 2, High = 3 }

    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

    public partial class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
        public Power PowerRequirement { get; set; }
    }

    public enum Power { NoRequirement = 0, Low = 1, Medium = 2, High = 3 }

    public partial class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }
        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public float Accuracy { get; set; }
        public long Time { get; set; }
    }

    public partial class Address : Java.Lang.Object
    {
        public Address(Java.Util.Locale locale) { Locale = locale; }
        public Java.Util.Locale Locale { get; }
        public string PostalCode { get; set; }
        public string SubLocality { get; set; }
        public string Locality { get; set; }
        public string Thoroughfare { get; set; }
        public string SubThoroughfare { get; set; }
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string AdminArea { get; set; }
        public string FeatureName { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>No geocoding backend is present: every lookup finds no address, as a device offline does.</summary>
    public partial class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context) { }
        public Geocoder(Context context, Java.Util.Locale locale) { }
        public static bool IsPresent => false;
        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults) => new List<Address>();
        public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults) => Task.FromResult<IList<Address>>(new List<Address>());
        public IList<Address> GetFromLocationName(string locationName, int maxResults) => new List<Address>();
        public Task<IList<Address>> GetFromLocationNameAsync(string locationName, int maxResults) => Task.FromResult<IList<Address>>(new List<Address>());
    }

    public partial interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    /// <summary>
    /// The "gps" provider is enabled while $ANDROID_LOCATION ("latitude,longitude", e.g. "48.137,11.575") is set, and gives that
    /// position (last known, and to each listener on the main queue once it asks for updates); without it no provider is
    /// enabled. Listeners are kept until removed.
    /// </summary>
    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";
        readonly List<ILocationListener> _listeners = new List<ILocationListener>();

        /// <summary>The device position of the setting, or null.</summary>
        static Location Position()
        {
            var parts = System.Environment.GetEnvironmentVariable("ANDROID_LOCATION")?.Split(',');
            double latitude, longitude;
            if (parts == null || parts.Length != 2
                || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                return null;
            return new Location(GpsProvider) { Latitude = latitude, Longitude = longitude, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
        }

        static IList<string> Enabled() => Position() != null ? new List<string> { GpsProvider } : new List<string>();

        /// <summary>
        /// Both overloads ignore their arguments and list only enabled providers, unlike Android,
        /// which also lists disabled ones when enabledOnly is false.
        /// </summary>
        public IList<string> GetProviders(Criteria criteria, bool enabledOnly) => Enabled();
        public IList<string> GetProviders(bool enabledOnly) => Enabled();
        public string GetBestProvider(Criteria criteria, bool enabledOnly) => Enabled().FirstOrDefault();
        public bool IsProviderEnabled(string provider) => Enabled().Contains(provider);
        public Location GetLastKnownLocation(string provider) => IsProviderEnabled(provider) ? Position() : null;

        /// <summary>
        /// minTime and minDistance are ignored and at most one fix is sent, unlike Android, which
        /// keeps delivering updates until RemoveUpdates.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            _listeners.Add(listener);
            var position = GetLastKnownLocation(provider);
            if (position != null) new Handler(Looper.MainLooper).Post(() => { if (_listeners.Contains(listener)) listener.OnLocationChanged(position); });
        }

        public void RemoveUpdates(ILocationListener listener) => _listeners.Remove(listener);
    }
}
