/*
 * Describes the events request for GenericApiRequest: the query part of its URL, and how the event
 * list, its unix timestamp and its error are read from the answer.
 */
using System;
using System.Collections.Generic;
using NewsApp.Client.Shared;

namespace NewsApp
{
    /// <summary>
    /// Loads the list of the blog's events (error NoEvents when there are none).
    /// </summary>
    public class EventsRequest : GenericApiRequest<EventsRootObject, List<EventInfo>>
    {
        public EventsRequest(Action<List<EventInfo>> success, Action<Error> failure)
            : base(success, failure)
        {
        }

        public override string Url
        {
            // This is only the query string; GetRequestUrl puts it after the server address and
            // appends the device parameters.
            get { return "ynaa=nh_events&nh_prefix=nh"; }
        }

        protected override List<EventInfo> GetData(EventsRootObject root)
        {
            // Missing items give an empty list, so the success callback gets a list rather than
            // null.
            return root.Events.Items ?? new List<EventInfo>();
        }

        protected override DateTime? GetTimestamp(EventsRootObject root)
        {
            return DateUtils.ToDateFromUnixTimestamp(root.Events.Timestamp);
        }

        protected override Error GetError(EventsRootObject root)
        {
            return root.Events.Error;
        }
    }
}
