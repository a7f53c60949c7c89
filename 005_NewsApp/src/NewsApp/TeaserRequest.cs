/*
 * Requests the teaser list and unwraps the reply. The base class gets the items, timestamp and
 * error from the Teaser part of the parsed TeaserRootObject, and both the success and the failure
 * callback are passed through.
 */
using System;
using System.Collections.Generic;
using NewsApp.Client.Shared;

namespace NewsApp
{
    public class TeaserRequest : GenericApiRequest<TeaserRootObject, List<TeaserItem>>
    {
        public TeaserRequest(Action<List<TeaserItem>> success, Action<Error> failure)
            : base(success, failure)
        {
        }

        public override string Url
        {
            get { return "ynaa=nh_teaser&nh_prefix=nh"; }
        }

        protected override List<TeaserItem> GetData(TeaserRootObject root)
        {
            // A missing item list is handed on as an empty list.
            return root.Teaser.Items ?? new List<TeaserItem>();
        }

        protected override DateTime? GetTimestamp(TeaserRootObject root)
        {
            return root.Teaser.Timestamp;
        }

        protected override Error GetError(TeaserRootObject root)
        {
            return root.Teaser.Error;
        }
    }
}
