/*
 * Reports app-index view actions to Google Play services as pages appear, and ends them when the
 * pages disappear. Create must run first, because it builds the client that the other two methods
 * use. Each page is keyed by its full app URI in _pending, which holds the started action until
 * OnPageDisappear ends it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Gms.AppIndexing;
using Android.Gms.Common.Apis;
using Android.Net;
using NewsApp.Services;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidAppIndexingService))]
namespace NewsApp.Droid
{
    class AndroidAppIndexingService : IAppIndexingService
    {
        private GoogleApiClient _client;
        private Dictionary<string, IAppIndexApiActionResult> _pending = new Dictionary<string, IAppIndexApiActionResult>();

        public AndroidAppIndexingService()
        {
        }

        public void Create()
        {
            _client = new GoogleApiClient.Builder(Forms.Context).AddApi(AppIndex.Api).Build();
        }

        public void OnPageAppear(string title, string appUriFragment, string webUrl)
        {
            string path = GetAppUri(appUriFragment);

            // A page that is already tracked is not reported twice, and the client is not
            // reconnected for it.
            if (_pending.ContainsKey(path))
            {
                return;
            }

            _client.Connect();

            var uri = Android.Net.Uri.Parse(path);
            var weblink = webUrl == null ? null : Android.Net.Uri.Parse(webUrl);
            var action = Android.Gms.AppIndexing.Action.NewAction(Android.Gms.AppIndexing.Action.TypeViewAction, title, weblink, uri);

            var result = AppIndex.AppIndexApi.Action(_client, action);

            _pending.Add(path, result);
        }

        public void OnPageDisappear(string appUriFragment)
        {
            string path = GetAppUri(appUriFragment);

            if (_pending.ContainsKey(path))
            {
                _pending[path].End(_client);
                _pending.Remove(path);
            }

            // Disconnects even when nothing was pending for this page.
            _client.Disconnect();
        }

        static string GetAppUri(string appUriFragment)
        {
            var activity = Forms.Context as Activity;
            return $"android-app://{activity.PackageName}/{App.Config.DeepLinkScheme}/{App.Config.DeepLinkHost}/{appUriFragment}";
        }
    }
}
