/*
 * Registers the device for push. RegisterWithGcm asks for a GCM token, which comes back through
 * GcmService and leads to ResubscribeToNotificationHubImpl. That method registers the token with
 * an Azure Notification Hub under a tag list. It then posts the same subscription data as a
 * dictionary to the configured registry web service, and also to a profile update link when the
 * profile has a hash. The hub client is a static field created on first use and shared by all
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using SolneLia.Utilities.Silverlight;
using WindowsAzure.Messaging;
using Android.Content.PM;
using Android.Views;
using NewsApp.Droid;
using Android.OS;
using Android.Content;
using Android.Widget;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(PlatformSpecificPush))]
namespace NewsApp.Droid
{
	public class PlatformSpecificPush : IPlatformSpecificPush
	{
		private static NotificationHub Hub;

		public PlatformSpecificPush()
		{
		}

		public void ResubscribeToNotificationHub()
		{
			// Passes no old token, so the unregister step is skipped.
			ResubscribeToNotificationHubImpl();
		}

		public static void RegisterWithGcm()
		{
			var registrationIntent = new Android.Content.Intent("com.google.android.c2dm.intent.REGISTER");
			// The REGISTER request goes to the package named here and carries an "app"
			// PendingIntent plus the configured sender id. The token later arrives as a
			// REGISTRATION broadcast that GcmBroadcastReceiver forwards to GcmService.
			registrationIntent.SetPackage("com.google.android.gsf");

			// set the pending intent.
			registrationIntent.PutExtra("app", PendingIntent.GetBroadcast(global::Android.App.Application.Context, 0, new Android.Content.Intent(), 0));

			// set the sender
			registrationIntent.PutExtra("sender", App.Config.GcmSenderId);

			// set our object as the message receiver.
			Android.App.Application.Context.StartService(registrationIntent);
		}

        /// <summary>
        /// Hashes the ASCII bytes of the input with MD5; characters outside ASCII become '?' before
        /// hashing. Each of the 16 hash bytes is appended in decimal with no separator, so bytes 10
        /// and 255 contribute "10255", and the result is 16 to 48 digits long.
        /// </summary>
        public static string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Declared async void, so callers cannot await it and continue as soon as the first await
        /// yields.
        /// </summary>
        public async static void ResubscribeToNotificationHubImpl(string oldToken = null)
        {
            // Without a configured site URL nothing is registered, and the hub client is not
            // created either.
            if (string.IsNullOrEmpty(App.Config.Url))
            {
                return;
            }

            // Created by the first call that gets past the URL check and reused afterwards.
            Hub = Hub ?? new NotificationHub(App.Config.NotificationHubName, App.Config.NotificationHubConnectionString, Android.App.Application.Context);

            var token = PushManager.DeviceToken;

            if (string.IsNullOrEmpty(token))
            {
                return;
            }

            
            // Only a changed, non-empty previous token is unregistered; a failure here is ignored,
            // so registration of the new token still goes ahead.
            if ((token != oldToken) && !string.IsNullOrEmpty(oldToken))
            {
                try
                {
                    // Runs on a thread-pool thread so the hub call does not hold the caller's
                    // thread.
                    await Task.Run(() =>
                    {
                        Hub.UnregisterAll(oldToken);
                    });
                }
                catch (Exception) { }
            }

            // Example: "a/b/" becomes "a#b#" and then "a#b"; every trailing '#' is trimmed.
            var url = App.Config.Url.Replace('/', '#').TrimEnd(new char[] { '#' });
            
            var id = CalculateMD5Hash(token);
            
            var tagsList = PushManager.GetSubscribedCategories();

            List<string> deactiveTags = PushManager.GetDeactiveCategories();
            // Tag order: url, token hash, version with a "v" prefix, "A", then "log" when cookie
            // or login info exists, then the subscribed categories.
            tagsList.Insert(0, url);
            tagsList.Insert(1, id);
            tagsList.Insert(2, "v" + DependencyService.Get<IDeviceAppInfoProvider>().GetInfo().AppVersion);
            tagsList.Insert(3, "A");

            ICookiesService _cookiesService = DependencyService.Get<ICookiesService>();
            
            if (_cookiesService.HasCookieInfo() || _cookiesService.HasLoginInfo())
            {
                tagsList.Insert(4, "log");
            }

            try
            {
                await Task.Run(() =>
                {
                    Hub.Register(token, tagsList.ToArray());                    
                });
            }
            catch (Exception) { }

            var webserviceLink = App.Config.PushRegistryUrl;
            var webserviceUri = new Uri(webserviceLink);

            // Removes the url, hash and version tags, so the active list sent below starts with
            // "A", then "log" if present, then the categories.
            tagsList.RemoveAt(0);
            tagsList.RemoveAt(0);
            tagsList.RemoveAt(0);

            var activeCategoryList = new List<string>();
            var deactiveCategoryList = new List<string>();

            for (var i = 0; i < tagsList.Count; i++)
            {
                var categoryId = tagsList[i];
                activeCategoryList.Add(categoryId);
            }

            for (var i = 0; i < deactiveTags.Count; i++)
            {
                var categoryId = deactiveTags[i];
                deactiveCategoryList.Add(categoryId);
            }
            
            var tagData = new Dictionary<string, object>();

            var smc = App.Storage.searchSettingsStorage.settings;

            // Groups the selected values of Select search elements by element name. For example,
            // element "X" with values a and b selected gives {"X": ["a","b"]}. A list is stored
            // only once it holds a value, so an existing key always maps to a non-empty list.
            if (smc != null && smc.push_active)
            {
                var smcSets = new Dictionary<string, object>();

                foreach (SearchElement sme in smc.SearchElements)
                {
                    if (sme.SearchElementType == SearchElementType.Select)
                    {
                        foreach (ElementValue ev in sme.Values)
                        {
                            if (ev.selected)
                            {
                                var e = new List<string>();
                                if (smcSets.ContainsKey(sme.Name))
                                {
                                    e = (List<string>)smcSets[sme.Name];
                                }

                                if (e.Count > 0)
                                {
                                    e.Add(ev.Value);
                                }
                                else
                                {
                                    e = new List<string>();
                                    e.Add(ev.Value);
                                    smcSets.Add(sme.Name, e);
                                }
                            }
                        }
                    }

                }

                tagData.Add("fahrzeuge", smcSets);

                activeCategoryList.Add("fahrzeuge");
            }

            var profile = App.Storage.profileStorage.profile;
            // A zero id counts as no profile, and no "profileid" entry is sent.
            if (profile != null && profile.id != 0)
            {
                tagData.Add("profileid", profile.id);
            }

            tagData.Add("url", url);
            tagData.Add("id", id);
            tagData.Add("plattform", "android");
            tagData.Add("active", activeCategoryList);
            tagData.Add("deactive", deactiveCategoryList);
            tagData.Add("name", DependencyService.Get<IDeviceAppInfoProvider>().GetInfo().DeviceSerial);
            tagData.Add("v", "v" + DependencyService.Get<IDeviceAppInfoProvider>().GetInfo().AppVersion);

            if (_cookiesService.HasCookieInfo() || _cookiesService.HasLoginInfo())
            {
                tagData.Add("loggedin", "true");
            }
            // The result is not checked; the profile update below runs either way.
            var success = await App.Api.PostObjectToUrl<Dictionary<string, object>>(webserviceLink, tagData);
            // Sends the same data to a link built from the profile hash and a key derived from
            // that hash plus the app id.
            if (profile != null && !string.IsNullOrEmpty(profile.Hash))
            {
                // check, if we have a profile and update the categories
                string newestProfileLink = App.Config.Url + "?mapp=nh_profile&nh_prefix=nh&nh_action=updateCategories&nh_hash=" + profile.Hash + "&nh_key=" + MD5.GetMd5String(profile.Hash + App.Config.AppId);
                var profileSuccess = await App.Api.PostObjectToUrl<Dictionary<string, object>>(newestProfileLink, tagData);
            }
        }
    }
}
