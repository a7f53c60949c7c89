/*
 * Deserialization target for the backend settings: an error status, options carrying the AdMob
 * data, and the menu entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    public class BackendSettings
    {
        [JsonProperty( "error" )]
        public Error Error { get; set; }

        [JsonProperty( "options" )]
        public Options Options { get; set; }

        [JsonProperty( "menu" )]
        public List<Menu> Menu { get; set; }
    }
}
