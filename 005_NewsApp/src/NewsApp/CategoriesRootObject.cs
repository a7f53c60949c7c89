/*
 * Models the category response: CategoriesRootObject wraps Categories, which holds the items both
 * as a list and as a dictionary keyed by int. Each Category converts its raw JSON fields into
 * typed values. Flags, ids, dates and the item type arrive as ints or strings in private
 * Json.NET-bound properties and are converted on every read. PushActive adds client-side state
 * that is never read from or written to JSON, and it falls back to the stored push subscription
 * until something sets it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;

namespace NewsApp
{
    public class CategoriesRootObject
    {
        [JsonProperty("categories")]
        public Categories Categories { get; set; }

        public CategoriesRootObject()
        {
        }
    }

    public class Categories
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        [JsonProperty("changes")]
        public int Changes { get; set; }

        [JsonProperty("items")]
        public List<Category> Items { get; set; }

        /// <summary>
        /// Filled from the "ass_cats" object, whose property names Json.NET converts to the int
        /// keys.
        /// </summary>
        [JsonProperty("ass_cats")]
        public Dictionary<int, Category> ItemsDictionary { get; set; }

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
    }


    public class Category
    {
        /// <summary>
        /// Kept as a string, so PostId has to parse it before use.
        /// </summary>
        [JsonProperty("post_id")]
        string PostIdInternal { get; set; }

        [JsonIgnore]
        public int PostId
        {
            get
            {
                int parsedValue;
                // A missing, empty or non-numeric value such as "abc" leaves the result at -1, so
                // callers get -1 instead of an exception; "42" gives 42.
                if (!int.TryParse(PostIdInternal, out parsedValue))
                {
                    parsedValue = -1;
                }
                return parsedValue;
            }
                
        }

        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("parent_id")]
        public int ParentId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("showsubcategories")]
        int ShowSubcategoriesInternal { get; set; }

        [JsonIgnore]
        public bool ShowOverviewposts
        {
            get
            {
                // ShowOverviewposts reads the "showoverviewposts" field and ShowSubcategories
                // below reads "showsubcategories"; in both, only the value 1 gives true.
                return ShowOverviewpostsInternal == 1;
            }
        }

        [JsonProperty("showoverviewposts")]
        int ShowOverviewpostsInternal { get; set; }

        [JsonIgnore]
        public bool ShowSubcategories
        {
            get
            {
                return ShowSubcategoriesInternal == 1;
            }
        }

        [JsonProperty("img")]
        public string Image { get; set; }

        [JsonProperty("pos")]
        public int Position { get; set; }

        [JsonProperty("post_img")]
        public string PostImage { get; set; }

        /// <summary>
        /// Not nullable, so a missing "post_date" leaves 0, and that 0 is still passed to DateUtils
        /// as a timestamp.
        /// </summary>
        [JsonProperty("post_date")]
        int PostDateInternal { get; set; }

        [JsonIgnore]
        public DateTime PostDate
        {
            get
            {
                return DateUtils.ToDateTimeFromUnixTimestamp(PostDateInternal);
            }
        }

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

        /// <summary>
        /// Null until the setter runs; while it is null, every read of PushActive calls
        /// IsSubscribedToPushes again.
        /// </summary>
        private bool? _pushActive;

        /// <summary>
        /// Whether pushes of this category are wanted: the stored subscription until a screen sets it.
        /// </summary>
        [JsonIgnore]
        public bool PushActive
        {
            get { return _pushActive ?? this.IsSubscribedToPushes(); }
            set { _pushActive = value; }
        }

        public override string ToString()
        {
            // Id 5 with ParentId 2 and Title "Sport" gives "5(2) -> Sport".
            return string.Format("{0}({1}) -> {2}", this.Id, this.ParentId, this.Title);
        }
    }
}
