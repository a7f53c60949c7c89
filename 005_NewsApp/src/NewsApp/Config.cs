/*
 * Builds the app configuration from JSON supplied by the platform IConfigLoader. Load deserializes
 * it, then derives the two JsonIgnore values: Url, picked from LocalUrls by the device locale, and
 * LoginButtonColor, parsed from PrimaryColor. AppBackendUrl and PushRegistryUrl keep their initial
 * values unless the JSON supplies others.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NewsApp
{
    public class Config
    {
        public string NotificationHubConnectionString { get; set; }
        public string NotificationHubName { get; set; }

        public string GcmSenderId { get; set; }
        public string PackageName { get; set; }

        public string CountlyAppKey { get; set; }
        public string CountlyServer { get; set; }
        public bool CountlyIsActive { get; set; }

        public Dictionary<string, string> LocalUrls { get; set; }

        public int AppId { get; set; }
        public int TunesID { get; set; }

        public string DeepLinkScheme { get; set; }
        public string DeepLinkHost { get; set; }

        public bool BranchIsActive { get; set; }
        public string BranchKey { get; set; }
        public string BranchUrl { get; set; }

        [JsonIgnore]
        public string Url { get; set; }

        public bool IsPreviewApp { get; set; }

        /// <summary>
        /// Host of the app backend (backend settings, push history); config.json may name another.
        /// </summary>
        public string AppBackendUrl { get; set; } = "https://draravia.com/";

        /// <summary>
        /// Where the device and its push categories are registered; config.json may name another.
        /// </summary>
        public string PushRegistryUrl { get; set; } = "https://www.pushregistry.example/?bas=register_device";

        public bool IsMobilApp { get; set; }

        public string PlayStoreLink { get; set; }

        public bool Chat_IsActive { get; set; }

        public string IntercomAppId { get; set; }

        public string IntercomAppApiKey_Android { get; set; }

        public static Config Load()
        {
            var configJason = DependencyService.Get<IConfigLoader>().GetConfigJson();
            var config = JsonConvert.DeserializeObject<Config>( configJason );
            var appInfo = DependencyService.Get<IDeviceAppInfoProvider>().GetInfo();

            // get local url
            string localUrl = null;
            // LocalUrls must be present in the JSON, because a missing entry leaves it null and
            // Count throws. An empty map leaves Url null. A non-empty map must contain "de", or
            // the indexer throws.
            if( config.LocalUrls.Count > 0 )
            {
                localUrl = config.LocalUrls["de"]; // set default language

                // update with actual user language
                var pair = config.LocalUrls.FirstOrDefault( i => appInfo.Locale.StartsWith( i.Key ) );
                if( !pair.Equals( default( KeyValuePair<string, string> ) ) )
                {
                    localUrl = pair.Value;
                }
            }

            config.Url = localUrl;

			// Without PrimaryColor, LoginButtonColor keeps the default Color value. A non-null
			// string goes through Color.FromHex.
			if( config.PrimaryColor != null )
			{
				config.LoginButtonColor = Xamarin.Forms.Color.FromHex( config.PrimaryColor );
			}

            return config;
        }

        public string PrimaryColor { get; set; }

        [JsonIgnore]
        public Xamarin.Forms.Color LoginButtonColor { get; set; }
    }
}
