/*
 * Fetches article HTML by POSTing the password field to the API server, with a query built from
 * the article id and device and app info. With fromCache set and no password, it first looks in a
 * file cache under a per-article key and falls back to the network. Every network result is stored
 * under both that key and the full request URL. When login info is present, absolute links to the
 * configured site URL are made root-relative before caching.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NewsApp
{
	public class ContentService : IContentService
	{
		private readonly string _url;
		private readonly RequestFileCache _requestCache;
		private readonly IHttpClient _httpClient = DependencyService.Get<IHttpClient>();
		private readonly IIOService _ioService = DependencyService.Get<IIOService>();
		private readonly ICookiesService _cookiesService = DependencyService.Get<ICookiesService>();

		public ContentService()
		{
			// Query fragment that selects the content endpoint; it is joined after the "?" of the
			// request URL.
			_url = "ynaa=nh_content";
			_requestCache = new RequestFileCache(_ioService);
		}

		public async Task<string> GetArticleContent(int articleId, bool fromCache, string password)
		{
			var server = App.Api.Server;
			var cacheKey = CacheKeyForArticleId(articleId);
			var url = string.Format("{0}?{1}&nh_id={2}&nh_prefix=nh&nh_b={3}&nh_h={4}&nh_pl={5}&nh_pv={6}&nh_d=x86_64&nh_av={7}",
				server, _url, articleId, App.DeviceAppInfo.ScreenWidth, App.DeviceAppInfo.ScreenHeight, App.DeviceAppInfo.OsName.ToLower(), App.DeviceAppInfo.OsVersion, App.DeviceAppInfo.AppVersion);

			var dataDictionary = new Dictionary<string, string> { { "acpwd-pass", password } };

			// A non-empty password always bypasses the cache, so the server checks the password on
			// every attempt.
			if (!string.IsNullOrEmpty (password)) {
				fromCache = false;
			}

            if (fromCache)
            {
				var response = SendRequestToCache(cacheKey);
                // A null or empty cached value counts as a miss and triggers the network request.
                if (string.IsNullOrEmpty(response))
                {
                    response = await _httpClient.Post(url, dataDictionary);
                    // The links are rewritten only when cookies hold login info, or when both
                    // App.userLogin and App.userPassword are set.
                    if (_cookiesService.HasLoginInfo() || (!string.IsNullOrEmpty(App.userLogin) && !string.IsNullOrEmpty(App.userPassword)))
                    {
                        var serverUrl = App.Config.Url;
                        // A trailing slash is added first. For example, a link made of the config
                        // URL followed by img/a.jpg becomes /img/a.jpg, whether or not the config
                        // URL ended in a slash.
                        if (!serverUrl.EndsWith("/"))
                        {
                            serverUrl += "/";
                        }
                        response = response.Replace(serverUrl, "/");
                    }

                    SaveToCache(response, cacheKey);
                    // A second copy is stored under the full request URL, so a lookup by that URL
                    // finds the same content.
                    SaveToCache(response, url); //save with get url
                }

                return response;
            }

			var result = await _httpClient.Post(url, dataDictionary);
			if (_cookiesService.HasLoginInfo() || (!string.IsNullOrEmpty(App.userLogin) && !string.IsNullOrEmpty(App.userPassword)))
			{
				var serverUrl = App.Config.Url;
				if (!serverUrl.EndsWith("/"))
				{
					serverUrl += "/";
				}
				result = result.Replace(serverUrl, "/");
			}

			SaveToCache(result, cacheKey);
			SaveToCache(result, url); //save with get url

			return result;
		}

		void SaveToCache(string response, string key)
		{
			_requestCache.Put(key, response);
		}

		string SendRequestToCache(string key)
		{
			string result = null;

			var cachedResponse = _requestCache.Get(key);
			// This reads as (Result == NotFound) == false, so Unknown, Expired and Ok all return
			// the cached content.
			if (cachedResponse.Result == CacheResult.NotFound == false)
			{
                result = cachedResponse.Content;
			}

			return result;
		}

		string CacheKeyForArticleId(int articleId)
		{
			// For example, article 42 gives the key "article:content:id:42".
			return string.Format("article:content:id:{0}", articleId);
		}
	}
}
