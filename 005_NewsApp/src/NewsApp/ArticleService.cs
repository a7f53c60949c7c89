/*
 * Fetches a single article as JSON from the API server, either by its post URL or by numeric id,
 * and keeps raw filtered responses in a file-backed request cache. Both lookups build a query URL
 * from App.Api.Server and try the cache first when fromCache is set. Otherwise, or on a miss, they
 * call the HTTP client, pass the body through Api.FilterResponse, deserialize ArticleRootObject
 * and store the response.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using System;

namespace NewsApp
{
	public class ArticleService : IArticleService
	{
		private readonly string _url;
		private readonly IHttpClient _httpClient = DependencyService.Get<IHttpClient>();
		private readonly IIOService _ioService = DependencyService.Get<IIOService>();
		private readonly RequestFileCache _requestCache;

		public ArticleService()
		{
			_url = "ynaa=nh_article";
			_requestCache = new RequestFileCache(_ioService);
		}

		public async Task<Article> GetArticleInfo(string relatedPostURL, bool fromCache)
		{
			Article articleInfo = null;

			string server = App.Api.Server;

			var URL = string.Format("{0}?{1}&nh_url={2}&nh_prefix=nh", server, _url, Uri.EscapeDataString(relatedPostURL));
			string response;

			if (fromCache)
			{
				// The URL overload looks up its cache entry by the full request URL, not by an id
				// key.
				articleInfo = SendRequestToCache(URL);

				if (articleInfo == null)
				{
					response = await _httpClient.Get(URL);
					response = Api.FilterResponse(response, -1);
					if (response != null)
					{
						articleInfo = JsonConvert.DeserializeObject<ArticleRootObject>(response).Article;
						// A URL fetch is stored under two keys: the id-based key, so the id
						// overload can later find it in the cache, and the full request URL, which
						// this overload looks up.
						SaveToCache(response, CacheKeyForArticleId(articleInfo.Id));
						SaveToCache(response, URL);
					}
				}
			}
			else
			{
				response = await _httpClient.Get(URL);
				response = Api.FilterResponse(response, -1);
				if (response != null)
				{
					articleInfo = JsonConvert.DeserializeObject<ArticleRootObject>(response).Article;
					SaveToCache(response, CacheKeyForArticleId(articleInfo.Id));
					SaveToCache(response, URL);
				}
			}

			return articleInfo;
		}

		public async Task<Article> GetArticleInfo(int articleId, bool fromCache, int timestamp = 0, bool noCacheLoadFromWeb = true)
		{
			Article articleInfo = null;

			string server =  App.Api.Server;

			var URL = string.Format("{0}?{1}&nh_id={2}&nh_prefix=nh&nh_ts={3}", server, _url, articleId, timestamp);
			string cacheKey = CacheKeyForArticleId(articleId);
			string response;

			if (fromCache)
			{
				articleInfo = SendRequestToCache(cacheKey);

				// With noCacheLoadFromWeb false, a cache miss returns null without touching the
				// network.
				if (articleInfo == null && noCacheLoadFromWeb)
				{
					response = await _httpClient.Get(URL);
					response = Api.FilterResponse(response, -1);
					if (response != null)
					{
						articleInfo = JsonConvert.DeserializeObject<ArticleRootObject>(response).Article;
						SaveToCache(response, cacheKey);
					}
				}
			}
			else
			{
				response = await _httpClient.Get(URL);
				response = Api.FilterResponse(response, -1);
				if (response != null)
				{
					articleInfo = JsonConvert.DeserializeObject<ArticleRootObject>(response).Article;
					// On a forced refresh the response replaces the cached copy only when Changes
					// equals 1; otherwise the existing cache entry is left as it was.
					if (articleInfo.Changes == 1)
						SaveToCache(response, cacheKey);
				}
				else
					articleInfo = null;
			}

			return articleInfo;
		}

		private void SaveToCache(string response, string key)
		{
			_requestCache.Put(key, response);
		}

		private Article SendRequestToCache(string key)
		{
			Article result = null;

			var cacheItem = _requestCache.Get(key);
			// Any result other than NotFound is treated as a hit and its content is deserialized.
			if (cacheItem.Result != CacheResult.NotFound)
			{
				var articleInfoString = cacheItem.Content;
				result = JsonConvert.DeserializeObject<ArticleRootObject>(articleInfoString).Article;
			}

			return result;
		}

		private string CacheKeyForArticleId(int articleId)
		{
			// For example, id 42 gives the key "article:id:42".
			return string.Format("article:id:{0}", articleId);
		}
	}
}
