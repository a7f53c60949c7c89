/*
 * Data shapes for the customer's profile: how the customer signs in, the profile fields under the
 * names the blog uses in JSON, and the customer's vehicles. It also holds the wrapper the profile
 * request reads, which adds an error, and a device store that keeps the profile as JSON in the
 * app's properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    /// <summary>
    /// How the customer signs in to the dealer's blog.
    /// </summary>
    public enum UserType
    {
        /// <summary>
        /// No string converter is attached, so Newtonsoft.Json writes these members as their
        /// positions 0, 1 and 2. Reordering them changes what stored and received numbers mean.
        /// </summary>
        WithoutLogin,
        WithLogin,
        byPasscode,
    }

    /// <summary>
    /// The customer's profile kept by the dealer's blog (mapp=nh_profile) and on the device.
    /// </summary>
    public class Profile
    {
        [JsonProperty("id")]
        public int id { get; set; }

        [JsonProperty("hash")]
        public string Hash { get; set; }

        [JsonProperty("intercom_id")]
        public string IntercomID { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("usertype")]
        public UserType usertype { get; set; }

        [JsonProperty("firstname")]
        public string Firstname { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("tel")]
        public string Tel { get; set; }

        [JsonProperty("street")]
        public string Street { get; set; }

        [JsonProperty("zipcode")]
        public string Zipcode { get; set; }

        [JsonProperty("town")]
        public string Town { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("company")]
        public string Company { get; set; }

        /// <summary>
        /// Kept as the raw string the blog sends; nothing here parses it as a date.
        /// </summary>
        [JsonProperty("hu_date")]
        public string HuDate { get; set; }

        [JsonProperty("location_id")]
        public string LocationId { get; set; }

        [JsonProperty("brand_id")]
        public string BrandID { get; set; }

        [JsonProperty("vehicles")]
        public List<Vehicle> Vehicles { get; set; }
    }

    /// <summary>
    /// A vehicle of the customer; Default marks the one the dealer's chat talks about.
    /// </summary>
    public class Vehicle
    {
        [JsonProperty("car_id")]
        public int CarId { get; set; }

        /// <summary>
        /// 1 for the default vehicle.
        /// </summary>
        [JsonProperty("default")]
        public int Default { get; set; }

        [JsonProperty("car_manufacturer")]
        public string Carmanufacturer { get; set; }

        [JsonProperty("car_model")]
        public string Carmodel { get; set; }

        [JsonProperty("car_type")]
        public string CarType { get; set; }

        [JsonProperty("chassis_number")]
        public string Chassisnumber { get; set; }

        [JsonProperty("license_plate")]
        public string Licenseplate { get; set; }

        [JsonProperty("mileage")]
        public string MileAge { get; set; }
    }

    public class ProfileRootObject
    {
        [JsonProperty("profile")]
        public ProfileResponse Profile { get; set; }
    }

    /// <summary>
    /// Target type for deserializing the request. It has the same fields as Profile plus the error
    /// member, so ProfileRequest can hand it on as a Profile.
    /// </summary>
    public class ProfileResponse : Profile
    {
        [JsonProperty("error")]
        public Error Error { get; set; }
    }

    /// <summary>
    /// The profile on the device.
    /// </summary>
    public class ProfileStorage : PropertiesJsonStorage<ProfileStorage.Holder>
    {
        /// <summary>
        /// Because of this wrapper, an empty store reads as a new Holder whose Profile is null.
        /// Callers can then tell "no profile" apart from an empty profile.
        /// </summary>
        public class Holder
        {
            public Profile Profile { get; set; }
        }

        public Profile profile
        {
            get { return GetStorage().Profile; }
            // Assigning null stores a Holder with a null Profile, which reads back as null.
            set { UpdateStorage(new Holder { Profile = value }); }
        }
    }
}
