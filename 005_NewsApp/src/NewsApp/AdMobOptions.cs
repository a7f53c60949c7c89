/*
 * Newtonsoft.Json target for the backend's admob block. The flags arrive as ints, and each
 * property binds only to the exact JSON key in its attribute, such as "interstitial-intervall".
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class AdMobOptions
    {
        [JsonProperty( "active" )]
        public int Active { get; set; }

        [JsonProperty( "interstitial" )]
        public int Interstitial { get; set; }

        [JsonProperty( "interstitial-id" )]
        public string InterstitialId { get; set; }

        [JsonProperty( "interstitial-intervall" )]
        public int InterstitialInterval { get; set; }

        [JsonProperty( "banner" )]
        public int Banner { get; set; }

        [JsonProperty( "banner-id" )]
        public string BannerId { get; set; }
    }
}
