/*
 * Describes one entry of an article list, as held in the items of Articles, with title, excerpt,
 * images, timestamps and position. The id can arrive under either "id" or "post_id". The type
 * arrives as a string that ItemTypeUtils turns into an ItemType on each read.
 */
using System;
using Newtonsoft.Json;

namespace NewsApp
{
    public class ArticleInfo
    {
        [JsonProperty("id")]
        int? IdInternal { get; set; }

        [JsonProperty("post_id")]
        int? PostIdInternal { get; set; }

        [JsonIgnore]
        public int Id
        {
            get
            {
                // Prefers "id" and falls back to "post_id": with id 7 and post_id 9 the result is
                // 7, and with only post_id 9 it is 9. If both are missing, .Value throws
                // InvalidOperationException.
                return IdInternal == null ? PostIdInternal.Value : IdInternal.Value;
            }
        }

        [JsonProperty("pos")]
        public int Position { get; set; }

        [JsonProperty("type")]
        string TypeInternal { get; set; }

        [JsonIgnore]
        public ItemType Type
        {
            get
            {
                return ItemTypeUtils.GetItemType(TypeInternal);
            }
        }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("excerpt")]
        public string Excerpt { get; set; }

        [JsonProperty("thumb")]
        public string Thumb { get; set; }

        [JsonProperty("img")]
        public string Image { get; set; }

        [JsonProperty("publish_timestamp")]
        public int? PublishTimestamp { get; set; }

        [JsonProperty("post_date")]
        public int? PostDate { get; set; }

        [JsonProperty("cat_id")]
        public int? CategoryId { get; set; }

        [JsonProperty("share_link")]
        public string ShareLink { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, so Json.NET binds it by its member name.
        /// </summary>
        public int timestamp { get; set; }


        public ArticleInfo()
        {
        }
    }
}
