/*
 * Fetches a page of recent push notifications for one app and returns the entry list from the
 * parsed PushHistoryRootObject. Offset and limit in the query control paging. The timestamp and
 * the error are both taken from the Pushes object.
 */
using System;
using NewsApp.Client.Shared;
using System.Collections.Generic;

namespace NewsApp
{
    internal class RecentNotificationsRequest : GenericApiRequest< PushHistoryRootObject, List< PushHistoryInfo > >
    {
        private readonly string _url;

        public RecentNotificationsRequest( Int32 appId, Int32 offset, Int32 limit, Action<List< PushHistoryInfo >> success, Action< Error > failure)
            : base( success, failure )
        {
            // App id 7, offset 20 and limit 10 give
            // "bas=nh_push_history&id=7&offset=20&limit=10&nh_prefix=nh".
            _url = "bas=nh_push_history&id=" + appId + "&offset=" + offset 
                + "&limit=" + limit + "&nh_prefix=nh";
        }


        public override string Url
        {
            get 
            { 
                return _url;
            }
        }

        public override string GetRequestUrl( string server )
        {
            // Ignores the server passed in and always builds the URL against the app backend host,
            // unlike the other requests.
            return base.GetRequestUrl( App.Config.AppBackendUrl );
        }

        protected override List< PushHistoryInfo > GetData(PushHistoryRootObject root)
        {
            // Returns the Items list itself, so the result is null when the response has no items.
            return root.Pushes.Items;
        }

        protected override DateTime? GetTimestamp(PushHistoryRootObject root)
        {
            return root.Pushes.Timestamp;
        }

        protected override Error GetError(PushHistoryRootObject root)
        {
            return root.Pushes.Error;
        }
    }
}
