/*
 * Connects the profile call to the generic request. The URL comes from Api.ProfileQuery with
 * "get", and both the profile and its error are taken from the response's profile member. No
 * timestamp is reported.
 */
using System;
using NewsApp.Client.Shared;

namespace NewsApp
{
    /// <summary>
    /// Loads the customer's profile for the stored profile hash from the dealer's blog.
    /// </summary>
    public class ProfileRequest : GenericApiRequest<ProfileRootObject, Profile>
    {
        public ProfileRequest(Action<Profile> success, Action<Error> failure)
            : base(success, failure)
        {
        }

        public override string Url
        {
            get { return Api.ProfileQuery("get"); }
        }

        protected override Profile GetData(ProfileRootObject root)
        {
            return root.Profile;
        }

        protected override DateTime? GetTimestamp(ProfileRootObject root)
        {
            return null;
        }

        protected override Error GetError(ProfileRootObject root)
        {
            return root.Profile.Error;
        }
    }
}
