/*
 * Maps one menu entry from JSON, with title, position, target item id, url, subject and receiver.
 * ItemTypeUtils turns its type string into an ItemType. DateUtils turns its "post_date" and "ts"
 * fields into dates on each read, and "ts" arrives as a string that is parsed first.
 */
using System;
using Newtonsoft.Json;

namespace NewsApp
{
    public class Menu
    {
        [JsonProperty("post_date")]
        int PostDateInternal { get; set; }

        [JsonIgnore]
        public DateTime? PostDate
        {
            get
            {
                // PostDateInternal is a non-nullable int, so a missing "post_date" is passed on as
                // 0.
                return DateUtils.ToDateTimeFromUnixTimestamp(PostDateInternal);
            }
        }

        [JsonProperty("pos")]
        public string Position { get; set; }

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

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("item_id")]
        public int ItemId { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("ts")]
        string TimestampInternal { get; set; }

        [JsonIgnore]
        public DateTime? Timestamp
        {
            get
            {
                // Any non-empty string is parsed, so "120" reaches DateUtils as the int 120, while
                // null or "" gives null without parsing. A non-numeric string such as "abc" makes
                // int.Parse throw FormatException.
                if (!string.IsNullOrEmpty(TimestampInternal) || TimestampInternal == "0")
                {
                    return DateUtils.ToDateTimeFromUnixTimestamp(int.Parse(TimestampInternal));
                }
                else
                {
                    return null;
                }

            }
        }

        [JsonProperty("subject")]
        public string Subject { get; set; }

        [JsonProperty("receiver")]
        public string Receiver { get; set; }

        public override string ToString()
        {
            // A Title of "Home" prints as "Home -> " followed by the ToString of its ItemType
            // value.
            return string.Format("{0} -> {1}", this.Title, this.Type);
        }
    }
}
