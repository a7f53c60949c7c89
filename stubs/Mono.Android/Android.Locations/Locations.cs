// Stand-in for Mono.Android's Android.Locations: no location hardware or geocoding service here (no providers, no addresses); Location and Address as plain values.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.Locations
{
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

    /// <summary>No location provider is enabled on this machine; listeners are kept until removed.</summary>
    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";
        public const string PassiveProvider = "passive";
        readonly List<ILocationListener> _listeners = new List<ILocationListener>();

        public IList<string> GetProviders(Criteria criteria, bool enabledOnly) => new List<string>();
        public IList<string> GetProviders(bool enabledOnly) => new List<string>();
        public string GetBestProvider(Criteria criteria, bool enabledOnly) => null;
        public bool IsProviderEnabled(string provider) => false;
        public Location GetLastKnownLocation(string provider) => null;
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener) => _listeners.Add(listener);
        public void RemoveUpdates(ILocationListener listener) => _listeners.Remove(listener);
    }
}
