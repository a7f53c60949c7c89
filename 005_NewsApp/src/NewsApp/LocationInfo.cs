/*
 * Holds a map location as sent in an article's "location_info": title, address, latitude and
 * longitude as doubles, a category id and a pin type. The "id" and "ts" fields stay strings and
 * are not converted here.
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class LocationInfo
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("lng")]
        public double Longitude { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }
     
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("ts")]
        public string LastEditDate { get; set; }

        [JsonProperty("cat_id")]
        public int CategoryId { get; set; }

        [JsonProperty("pintype")]
        public string PinType { get; set; }
    }
}
