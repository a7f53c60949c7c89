/*
 * Data holder with six settable string properties for one news item: author, description, link,
 * publishedAt, title and urlToImage.
 */
using System.Net.Http;

#pragma warning disable CS4014

namespace NewsApp
{
    public class worldNews
    {
        public string author { get; set; }
        public string description { get; set; }
        public string link { get; set; }
        public string publishedAt { get; set; }
        public string title { get; set; }
        public string urlToImage { get; set; }
    }
}
