using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SolneLia.Utilities.Silverlight;

namespace NewsApp
{
    /// <summary>
    /// The dealer profile calls: the profile lives under mapp=nh_profile of the blog, addressed by
    /// the profile's hash and a key made of the hash and the app id.
    /// </summary>
    partial class Api
    {
        internal static string ProfileQuery(string action)
        {
            var hash = App.Storage.profileStorage.profile?.Hash ?? string.Empty;
            return string.Format("mapp=nh_profile&nh_prefix=nh&nh_action={0}&nh_hash={1}&nh_key={2}",
                action, hash, MD5.GetMd5String(hash + App.Config.AppId));
        }

        /// <summary>
        /// Sends the stored profile; the blog answers with the saved profile, which replaces the
        /// stored one (it may carry a new hash or id).
        /// </summary>
        public async Task<bool> AddOrUpdateProfile()
        {
            var profile = App.Storage.profileStorage.profile;
            if (profile == null)
            {
                return false;
            }
            var url = _server + "?" + ProfileQuery("addOrUpdate");
            var response = await _http.Post(url, new Dictionary<string, string> { { "profile", JsonConvert.SerializeObject(profile) } });
            var saved = JsonConvert.DeserializeObject<ProfileRootObject>(FilterResponse(response) ?? "{}")?.Profile;
            if (saved == null || (saved.Error != null && saved.Error.Code != ErrorCode.NoError))
            {
                return false;
            }
            App.Storage.profileStorage.profile = saved;
            return true;
        }

        /// <summary>
        /// Posts the object as JSON in the form field "data"; true when the server answered.
        /// </summary>
        public async Task<bool> PostObjectToUrl<T>(string url, T data)
        {
            try
            {
                var response = await _http.Post(url, new Dictionary<string, string> { { "data", JsonConvert.SerializeObject(data) } });
                return response != null;
            }
            catch
            {
                return false;
            }
        }
    }
}
