/*
 * JSON options block holding an int active flag and the nested AdMob settings.
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class Options
    {
        [JsonProperty( "active" )]
        public int Active { get; set; }

        [JsonProperty( "admob" )]
        public AdMobOptions AdMobOptions { get; set; }
    }
}
