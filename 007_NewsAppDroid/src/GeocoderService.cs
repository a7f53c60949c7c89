/*
 * Registers an Android dependency service that reverse-geocodes a Location through the platform
 * Geocoder. It asks for at most 10 matches and maps only the first match's thoroughfare, postal
 * code and sub-locality into a short address.
 */
using Android.App;
using Android.Locations;
using System.Linq;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.GeocoderService))]
namespace NewsApp.Droid
{
    public class GeocoderService : IGeocoderService
    {
        private readonly Geocoder _geocoder;

        public GeocoderService()
        {
            _geocoder = new Geocoder(Application.Context);
        }

        public async Task<AddressShortInformation> GetAddressAsync(Location location)
        {
            var addressResult = await _geocoder.GetFromLocationAsync(location.Latitude, location.Longitude, 10);

            var firstAdress = addressResult.FirstOrDefault();
            if (firstAdress != null)
            {
                return new AddressShortInformation()
                {
                    Name = firstAdress.Thoroughfare,
                    PostalCode = firstAdress.PostalCode,
                    SubLocality = firstAdress.SubLocality,
                };
            }
            // Null rather than an empty object tells the caller that no address was found.
            return null;
        }
    }
}
