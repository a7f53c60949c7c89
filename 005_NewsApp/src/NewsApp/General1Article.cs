using System;

namespace NewsApp.General1
{
    /// <summary>
    /// A Shorties news item; the lowercase names are the binding paths of the card templates.
    /// textColor holds the localised "read full article" text.
    /// </summary>
    public class Article : IAdAndData
    {
        public string author { get; set; }
        public string description { get; set; }
        public string title { get; set; }
        public DateTime publishedAt { get; set; }
        public string url { get; set; }
        public string urlToImage { get; set; }
        public string textColor { get; set; }
    }
}
