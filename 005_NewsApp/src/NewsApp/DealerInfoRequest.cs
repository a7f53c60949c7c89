/*
 * Requests the dealer information and gives DealerInfo to the success callback. It has no
 * timestamp, and it drops the failure callback.
 */
using System;
using NewsApp.Client.Shared;

namespace NewsApp
{
    /// <summary>
    /// Loads the dealer's locations, brands and onboarding texts.
    /// </summary>
    public class DealerInfoRequest : GenericApiRequest<DealerInfoRootObject, DealerInfo>
    {
        public DealerInfoRequest(Action<DealerInfo> success)
            : base(success, error => { })
        {
        }

        public override string Url
        {
            get { return "mapp=nh_dealerinfo&nh_prefix=nh"; }
        }

        protected override DealerInfo GetData(DealerInfoRootObject root)
        {
            return root.DealerInfo;
        }

        protected override DateTime? GetTimestamp(DealerInfoRootObject root)
        {
            // This reply has no timestamp, so null is returned.
            return null;
        }

        protected override Error GetError(DealerInfoRootObject root)
        {
            return root.DealerInfo.Error;
        }
    }
}
