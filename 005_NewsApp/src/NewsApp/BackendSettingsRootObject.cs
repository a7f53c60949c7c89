/*
 * Outer JSON wrapper whose "settings" key holds BackendSettings.
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class BackendSettingsRootObject
    {
        [JsonProperty( "settings" )]
        public BackendSettings BackendSettings { get; set; }
    }
}
