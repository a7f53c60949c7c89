/*
 * Models the home-presets response. HomePresetsRootObject wraps HomePresets under the
 * "homepresets" key. HomePresets carries an error, a change count, the HomePresetItem list and a
 * Unix timestamp, which stays raw in a private property and is converted by DateUtils on each read
 * of Timestamp.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    public class HomePresetsRootObject
    {
        [JsonProperty("homepresets")]
        public HomePresets HomePresets { get; set; }

        public HomePresetsRootObject()
        {
        }
    }

    public class HomePresets
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        [JsonProperty("changes")]
        public int Changes { get; set; }
     
        [JsonProperty("items")]
        public List<HomePresetItem> Items { get; set; }

        [JsonProperty("timestamp")]
        int? TimestampInternal { get; set; }

        [JsonIgnore]
        public DateTime? Timestamp
        {
            get
            {
                return DateUtils.ToDateFromUnixTimestamp(TimestampInternal);
            }
        }

        public HomePresets()
        {
        }
    }
}
