/*
 * Wraps the single article found under the "article" key, so Json.NET can deserialize the outer
 * object.
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class ArticleRootObject
    {
        [JsonProperty("article")]
        public Article Article { get; set; }

        public ArticleRootObject()
        {
        }
    }
 
}
