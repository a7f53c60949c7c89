/*
 * JSON model for a page of push history entries. It carries an error, a change count, ordering
 * fields, the items and a timestamp.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    public class PushHistories
    {
        public PushHistories()
        {
        }

        public Error Error { get; set; }

        public Int32 Changes { get; set; }

        public String OrderBy { get; set; }

        public String Order { get; set; }

        public List< PushHistoryInfo > Items { get; set; }

        /// <summary>
        /// The raw "timestamp" number stays private and is exposed only after DateUtils converts
        /// it.
        /// </summary>
        [JsonProperty( "timestamp" )]
        private Int32? TimestampInternal { get; set; }

        [JsonIgnore]
        public DateTime? Timestamp { get { return DateUtils.ToDateFromUnixTimestamp( TimestampInternal ); } }
    }
}
