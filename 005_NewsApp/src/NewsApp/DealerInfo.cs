/*
 * Maps the JSON of the dealer-info reply to classes: a root under "dealerinfo", and inside it an
 * error, the locations with their brands, and the onboarding texts. Newtonsoft reads the JSON
 * names given in the JsonProperty attributes, not the C# property names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    /// <summary>
    /// The reply's data sits under "dealerinfo", so reading it takes one step below this root.
    /// </summary>
    public class DealerInfoRootObject
    {
        [JsonProperty("dealerinfo")]
        public DealerInfo DealerInfo { get; set; }
    }

    /// <summary>
    /// The dealer's locations with their brands, and the texts of the onboarding pages.
    /// </summary>
    public class DealerInfo
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        /// <summary>
        /// Holds the dealer's locations; each one lists its brands.
        /// </summary>
        [JsonProperty("locations")]
        public List<location> Locations { get; set; }

        [JsonProperty("onboarding")]
        public DealerOnboarding Onboarding { get; set; }
    }

    public class DealerOnboarding
    {
        /// <summary>
        /// The onboarding texts come as plain strings under these JSON names, one for each text.
        /// </summary>
        [JsonProperty("welcome_title1")]
        public string WelcomeTitle1 { get; set; }

        [JsonProperty("welcome_title2")]
        public string WelcomeTitle2 { get; set; }

        [JsonProperty("welcome_to")]
        public string WelcomeTo { get; set; }

        [JsonProperty("welcome_text1")]
        public string WelcomeText1 { get; set; }

        [JsonProperty("welcome_text2")]
        public string WelcomeText2 { get; set; }

        [JsonProperty("userdata_text")]
        public string UserdataText { get; set; }

        [JsonProperty("locations_text")]
        public string LocationsText { get; set; }

        [JsonProperty("brands_text")]
        public string BrandsText { get; set; }

        [JsonProperty("pushcenter_text")]
        public string PushcenterText { get; set; }

        [JsonProperty("end_text")]
        public string EndText { get; set; }
    }

    /// <summary>
    /// A dealer location; the JSON "default" flag is read into IsDefault.
    /// </summary>
    public class location
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// The brands sold at this location.
        /// </summary>
        [JsonProperty("brands")]
        public List<Brands> brands { get; set; }

        [JsonProperty("default")]
        public bool IsDefault { get; set; }
    }

    public class Brands
    {
        [JsonProperty("id")]
        public string ID { get; set; }

        [JsonProperty("title")]
        public string title { get; set; }

        /// <summary>
        /// Read from the JSON "default_design" flag.
        /// </summary>
        [JsonProperty("default_design")]
        public bool defaultDesign { get; set; }
    }
}
