/*
 * Describes the home presets request for GenericApiRequest: its query string, and how the preset
 * items, timestamp and error are taken from the answer.
 */
using System;
using System.Collections.Generic;
using NewsApp.Client.Shared;

namespace NewsApp
{
    public class HomePresetsRequest : GenericApiRequest<HomePresetsRootObject, List<HomePresetItem>>
    {
        public HomePresetsRequest(Action<List<HomePresetItem>> success, Action<Error> failure)
            : base(success, failure)
        {
        }

        public override string Url
        {
            get { return "ynaa=nh_homepresets&nh_prefix=nh"; }
        }

        protected override List<HomePresetItem> GetData(HomePresetsRootObject root)
        {
            // Items is returned as parsed, so a missing list reaches the success callback as null.
            return root.HomePresets.Items;
        }

        protected override DateTime? GetTimestamp(HomePresetsRootObject root)
        {
            return root.HomePresets.Timestamp;
        }

        protected override Error GetError(HomePresetsRootObject root)
        {
            return root.HomePresets.Error;
        }
    }
}
