/*
 * Fetches the blog's places and hands the inner Locations object to the success callback. The
 * timestamp and the error come from that same inner object, so every override assumes the response
 * has a locations member. No failure callback is given.
 */
using System;
using NewsApp.Client.Shared;

namespace NewsApp
{
    public class LocationRequest : GenericApiRequest<LocationsRootObject, Locations>
    {
        public LocationRequest(Action<Locations> success)
            : base(success, null)
        {
        }

        public override string Url
        {
            get { return "ynaa=nh_locations&nh_prefix=nh"; }
        }

        protected override Locations GetData(LocationsRootObject root)
        {
            return root.Locations;
        }

        protected override DateTime? GetTimestamp(LocationsRootObject root)
        {
            return root.Locations.Timestamp;
        }

        protected override Error GetError(LocationsRootObject root)
        {
            return root.Locations.Error;
        }
    }
}
