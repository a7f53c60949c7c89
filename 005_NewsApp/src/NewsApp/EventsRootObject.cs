/*
 * JSON shape of the events answer: an "events" object holding the error, the items and a unix
 * timestamp that EventsRequest converts to a date.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
    /// <summary>
    /// Answer of ynaa=nh_events: the blog's events.
    /// </summary>
    public class EventsRootObject
    {
        [JsonProperty("events")]
        public EventList Events { get; set; }
    }

    public class EventList
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        [JsonProperty("items")]
        public List<EventInfo> Items { get; set; }

        [JsonProperty("timestamp")]
        public int? Timestamp { get; set; }
    }
}
