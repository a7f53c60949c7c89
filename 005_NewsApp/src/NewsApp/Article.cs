/*
 * Maps the JSON of one article onto a Newtonsoft-bound object: its error, content, images,
 * location and comment settings. The server sends some values as numeric flags, status strings or
 * Unix timestamps. These go into private properties that Json.NET fills through their JsonProperty
 * attributes, and public JsonIgnore properties turn them into booleans and dates on each read.
 * Nothing is cached, so a getter reflects the current raw value every time.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    public class Article
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Private, but Json.NET still fills it because of the attribute; the flag is read as an
        /// int.
        /// </summary>
        [JsonProperty("showFeatureImageInPost")]
        int ShowFeatureImageInPostInt { get; set; }

        [JsonIgnore]
        public bool ShowFeatureImageInPost
        {
            get
            {
                // Only exactly 1 counts as true; 0, 2 or a missing field (default 0) give false.
                return ShowFeatureImageInPostInt == 1;
            }
        }

        [JsonProperty("content")]
        public string Content { get; set; }    

        [JsonProperty("changes")]
        public int Changes { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("format")]
        public string Format { get; set; }

        [JsonProperty("sharelink")]
        public string ShareLink { get; set; }

        [JsonProperty("comment_status")]
        string CommentStatusInternal { get; set; }

        [JsonIgnore]
        public bool IsCanComment
        {
            get
            {
                // Exact, case-sensitive match: "open" gives true, while "Open", "closed" or a
                // missing value (null) give false.
                return CommentStatusInternal == "open";
            }
        }

        [JsonProperty("comments_count")]
        public int CommentsCount { get; set; }

        [JsonProperty("catid")]
        public int? CategoryId { get; set; }

        [JsonProperty("location_info")]       
        public LocationInfo LocationInfo { get; set; }

        [JsonProperty("location")]
        int ShowMapInternal { get; set; }

        [JsonIgnore]
        public bool ShowMap
        {
            get
            {
                return ShowMapInternal == 1;
            }
        }

        [JsonProperty("img")]
        public Img Image { get; set; }

        [JsonProperty("thumb")]
        public List<string> Thumbs { get; set; }

        /// <summary>
        /// Public, unlike the other raw timestamps, so callers can also read the seconds directly;
        /// it stays null when the field is absent.
        /// </summary>
        [JsonProperty("timestamp")]
        public int? TimestampInternal { get; set; }

        [JsonIgnore]
        public DateTime? Timestamp
        {
            get
            {
                // The nullable seconds go to DateUtils as they are, so how a null becomes a date
                // is decided by that helper.
                return DateUtils.ToDateFromUnixTimestamp(TimestampInternal);
            }
        }

        [JsonProperty("post_date")]
        int? PostDateInternal { get; set; }

        [JsonIgnore]
        public DateTime? PostDate
        {
            get
            {
                return DateUtils.ToDateFromUnixTimestamp(PostDateInternal);
            }
        }
    }
}
