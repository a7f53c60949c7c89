/*
 * JSON model for one push history entry that maps short JSON keys to typed properties.
 */
using System;
using Newtonsoft.Json;

namespace NewsApp
{
    public class PushHistoryInfo
    {
        public PushHistoryInfo()
        {
        }

        /// <summary>
        /// The raw type string stays private. Type maps it to an ItemType through ItemTypeUtils on
        /// every read.
        /// </summary>
        [JsonProperty( "type")]
        private String TypeInternal { get; set; }    

        [JsonIgnore]        
        public ItemType Type { get { return ItemTypeUtils.GetItemType( TypeInternal ); } }

        /// <summary>
        /// DateUtils converts the "ts" number each time Timestamp is read.
        /// </summary>
        [JsonProperty( "ts")]
        private Int32? TimestampInternal { get; set; }

        [JsonIgnore]
        public DateTime? Timestamp { get { return DateUtils.ToDateFromUnixTimestamp( TimestampInternal ); } }

        public Int32 Id { get; set; }

        public String Alert { get; set; }

        public Int32 AppId { get; set; }

        [JsonProperty( "post_id")]
        public Int32 PostID { get; set; }

        [JsonProperty( "cat")]
        public Int32[] Categories { get; set; }
    }
}
