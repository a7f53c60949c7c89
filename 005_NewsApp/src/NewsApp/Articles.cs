/*
 * Models a response holding an article list. Articles carries the error, change count, sort
 * settings and list items, and ArticlesRootObject wraps it under the "articles" key. The Unix
 * timestamp is kept raw in a private property and converted by DateUtils on each read of
 * Timestamp.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace NewsApp
{
    public class Articles
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        [JsonProperty("changes")]
        public int Changes { get; set; }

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

        [JsonProperty("orderby")]
        public string OrderBy { get; set; }

        [JsonProperty("order")]
        public string Order { get; set; }

        [JsonProperty("items")]
        public List<ArticleInfo> Items { get; set; }

        public Articles()
        {
        }
    }

    /// <summary>
    /// Type to deserialize a list response into, since its top-level object holds everything under
    /// "articles".
    /// </summary>
    public class ArticlesRootObject
    {
        [JsonProperty("articles")]
        public Articles Articles { get; set; }

        public ArticlesRootObject()
        {
        }
    }
}
