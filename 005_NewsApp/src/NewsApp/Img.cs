/*
 * Maps an image object, keeping only its "src" field as the Url string.
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class Img
    {
        [JsonProperty("src")]
        public string Url { get; set; }
    }
}
