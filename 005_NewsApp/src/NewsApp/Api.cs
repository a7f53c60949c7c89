/*
 * Wraps a query-string news server behind typed calls. Each call builds a URL with device
 * parameters, fetches it through the injected HTTP client, passes the body through FilterResponse
 * and usually deserializes the JSON. FilterResponse strips a marker envelope and turns login or
 * password pages into null after asking the login presenter to show the matching screen.
 * IApiRequest objects drive the cache and network loads through their callbacks, and only
 * LoadFromCacheAndNetwork writes to the cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using SolneLia.Utilities.Silverlight;
using Newtonsoft.Json;

namespace NewsApp
{
	partial class Api
	{
		/// <summary>
		/// Read from App.Config on each access and used by GetResponse&lt;T&gt; only when its
		/// backend flag is true.
		/// </summary>
		private static string BackendUrl { get { return App.Config.AppBackendUrl; } }

		private readonly string _server;

		private HtmlDownloader _htmlDownloader;

		private IHttpClient _http;
		private IRequestCache _requestCache;

		public Api (string server, IIOService io, IHttpClient http)
		{
			_server = server;
			_http = http;
			// The request cache and the HTML downloader share the same IO service.
			_requestCache = new RequestFileCache (io);
			_htmlDownloader = new HtmlDownloader (io);
		}

		public string Server {
			get { return this._server; }
		}

		public bool TryLoadFromCache (IApiRequest request)
		{
			var url = request.GetRequestUrl (_server);

			// The cache is keyed by request.Url rather than the server-built URL, and any result
			// other than NotFound counts as a hit.
			CacheItem item = _requestCache.Get (request.Url);
			if (item.Result != CacheResult.NotFound) {
				request.OnCacheSuccess (item.Content);
				return true;
			}
			return false;
		}

		public async Task LoadFromNetwork (IApiRequest request)
		{
			string content = null;
			try {
				var url = request.GetRequestUrl (_server);
				var response = await _http.Get (url);

				// A null from FilterResponse (a login page or an empty body) fires no callback,
				// while any exception from the fetch or the filter goes to OnNetworkFailure.
				content = Api.FilterResponse (response);
			} catch {
				request.OnNetworkFailure ();
				return;
			}

			if (content != null) {
				request.OnNetworkSuccess (content);
			}
		}

		public async Task LoadFromCacheAndNetwork (IApiRequest request)
		{
			string content = null;
			var url = request.GetRequestUrl (_server);

			CacheItem item = _requestCache.Get (request.Url);
			if (item.Result != CacheResult.NotFound) {
				// Cached content is delivered first, so a single request may receive
				// OnCacheSuccess and then OnNetworkSuccess.
				request.OnCacheSuccess (item.Content);
			}

			try {
				content = await _http.Get (url);
				content = Api.FilterResponse (content);
			} catch {
				request.OnNetworkFailure ();
				return;
			}

			if (content != null) {
				// Only non-null filtered content is stored, so login pages and empty bodies never
				// enter the cache.
				_requestCache.Put (request.Url, content);
				request.OnNetworkSuccess (content);
			}
		}

		public async Task<List<ArticleInfo>> GetArticles (int categoryId, int limit, int offset)
		{
			// Only the query is built here; GetRequestUrl adds the server address and the device
			// parameters.
			var url = string.Format ("ynaa=nh_articles&nh_id={0}&nh_limit={1}&nh_offset={2}&nh_prefix=nh", categoryId, limit, offset);

			//request -> response deserilization
			var response = await GetResponse<ArticlesRootObject> (url);

			// As in GetRelatedPosts, a failed parse yields null.
			var articles = response != null ? response.Articles.Items : null;

			return articles;
		}

		public async Task<Facebook> GetFacebookFeeds ()
		{
			var url = string.Format ("ynaa=nh_social&nh_id=1&nh_n=fb&nh_prefix=nh");

			//request -> response deserilization
			var response = await GetResponse<FacebookRootObject> (url);

			var facebook = response != null ? response.Facebook : null;
			return facebook;
		}

		async public Task<Comments> GetComments (int articleId)
		{
			var url = string.Format ("ynaa=nh_comments&nh_id={0}&nh_prefix=nh", articleId);

			//request -> response deserilization
			var response = await GetResponse<CommentsRootObject> (url);

			if (response != null) {
				var comments = response.Comments;
				return comments;
			} else {
				return null;
			}
		}

		async public Task<List<ArticleInfo>> GetRelatedPosts (int articleId)
		{
			var url = string.Format ("ynaa=nh_related&nh_id={0}&nh_b={1}&nh_h={2}&nh_pl={3}&nh_pv={4}&nh_d=x86_64&nh_av={5}&nh_prefix=nh", articleId, App.DeviceAppInfo.ScreenWidth, App.DeviceAppInfo.ScreenHeight, App.DeviceAppInfo.OsName.ToLower(), App.DeviceAppInfo.OsVersion, App.DeviceAppInfo.AppVersion);

			//request -> response deserilization
			var response = await GetResponse<ArticlesRootObject> (url);

			List<ArticleInfo> posts = null;
			if (response != null) {
				posts = response.Articles.Items;
				
			}
			return posts;
		}

		async public Task<string> GetArticleHtmlContent (int articleId)
		{
			// This builds the full URL itself because it goes through HtmlDownloader instead of
			// GetRequestUrl.
			var url = string.Format ("{0}?ynaa=nh_content&nh_id={1}&nh_prefix=nh&nh_b={2}&nh_h={3}&nh_pl={4}&nh_pv={5}&nh_d=x86_64&nh_av={6}", _server, articleId, App.DeviceAppInfo.ScreenWidth, App.DeviceAppInfo.ScreenHeight, App.DeviceAppInfo.OsName.ToLower(), App.DeviceAppInfo.OsVersion, App.DeviceAppInfo.AppVersion);

			var content = await _htmlDownloader.Download (url);
			content = Api.FilterResponse (content);

			return content;
		}

		async public Task<AddCommentResponse> AddComment (string comment, string email, string name, int articleId, string parentId = null)
		{
			//a cache-breaker
			var md5 = MD5.GenerateRandomHash ();

			var method = string.Format ("{0}?ynaa=nh_comments&nh_action=add&nh_id={1}&nh_prefix=nh", _server, articleId);

			if (parentId != null) {
				method += string.Format ("&nh_comment_id={0}", parentId);
			}

			// Every field is URL-escaped and a null becomes an empty string, and the random hash
			// makes each request URL distinct.
			method += string.Format ("&nh_comment={0}&nh_email={1}&nh_name={2}&nh_av=3.0&nh_key={3}", Uri.EscapeDataString (comment ?? string.Empty), Uri.EscapeDataString (email ?? string.Empty), Uri.EscapeDataString (name ?? string.Empty), md5);

			var result = await _http.Post (method, new Dictionary<string, string> ());
			// Unlike GetResponse<T>, nothing catches errors here, so a parse failure reaches the
			// caller.
			AddCommentResponse responseResult = JsonConvert.DeserializeObject<AddCommentResponseRootObject> (Api.FilterResponse (result)).Response;

			return responseResult;
		}

		
		/// <summary>
		/// JSON errors return default(T), and so does a null body from FilterResponse because the
		/// deserializer throws on null. HTTP exceptions still propagate.
		/// </summary>
		private async Task<T> GetResponse<T> (string url, bool backend = false)
		{
			var actualUrl = GetRequestUrl (backend ? BackendUrl : _server, url);
			var response = await _http.Get (actualUrl);
			var content = Api.FilterResponse (response);
			try {
				return JsonConvert.DeserializeObject<T> (content);
			} catch {
				return default(T);
			}
		}

		private async Task<string> GetResponse (string url)
		{
			var actualUrl = GetRequestUrl (_server, url);
			var response = await _http.Get (actualUrl);
			var content = Api.FilterResponse (response);
			return content;
		}

		private string GetRequestUrl (string server, string url)
		{
			// For server S and query q, this yields
			// S?q&nh_b=width&nh_h=height&nh_pl=os&nh_pv=osversion&nh_d=x86_64&nh_av=appversion,
			// with the OS name lower-cased.
			return string.Format ("{0}?{1}&nh_b={2}&nh_h={3}&nh_pl={4}&nh_pv={5}&nh_d=x86_64&nh_av={6}",
				server,
				url,
				App.DeviceAppInfo.ScreenWidth,
				App.DeviceAppInfo.ScreenHeight,
				App.DeviceAppInfo.OsName.ToLower (),
				App.DeviceAppInfo.OsVersion,
				App.DeviceAppInfo.AppVersion);
		}

		public static string FilterResponse (string response, int articleID = -1)
		{
			//checking for username and password
			if (Api.IsLoginPage (response, articleID)) {
				return null;
			}

			if (string.IsNullOrEmpty (response)) {
				return null;
			}

			if (!response.Contains ("[#NH_DRARAVIA_START#]")) {
				return response;
			}

			// For "xx[#NH_DRARAVIA_START#]abc[#NH_DRARAVIA_END#]" (45 chars), offsetStart is
			// 2+21=23 and the length is 45-23-19=3, giving "abc". The end marker is assumed to
			// close the body and is not searched for.
			var offsetStart = response.IndexOf ("[#NH_DRARAVIA_START#]") + "[#NH_DRARAVIA_START#]".Length;
			var lenght = response.Length - offsetStart - "[#NH_DRARAVIA_END#]".Length;

			var realContent = response.Substring (offsetStart, lenght);

			return realContent;
		}

		private static bool IsLoginPage (string response, int articleID = -1)
		{
			// The presenter is resolved through the Xamarin.Forms DependencyService on every call.
			ILoginPresenter presenter = DependencyService.Get<ILoginPresenter> ();
			if (response != null) {
				// With no article id, an HTML body containing "credentials" shows the
				// login-and-password page, and one containing "password-protected=login" shows the
				// single-password page. With an article id, only the category marker triggers the
				// category login page.
				if (response.Contains ("!DOCTYPE html")) {
					if (articleID == -1) {
						if (response.Contains ("credentials")) {
							presenter.ShowLoginPasswordAuthentificationPage ();
							return true;
						} else if (response.Contains ("password-protected=login")) {
							presenter.ShowOnePasswordAuthentificationPage ();
							return true;
						}
					} else if (response.Contains ("[!!!NH-Category-Login!!!]") && articleID != -1) {
						presenter.ShowCategoryLoginPasswordAuthentificationPage (articleID);
						return true;
					}
				} else {
					// A body that is not HTML is tried as an error object, and only the
					// LoginRequired code counts as a login page. Parse failures and a missing
					// Error are swallowed by the empty catch.
					try {
						var error = JsonConvert.DeserializeObject<ErrorRootObject> (response);

						if (error.Error.Code == ErrorCode.LoginRequired) {
							presenter.ShowLoginPasswordAuthentificationPage ();
							return true;
						}
					} catch {
					}
				}
			}
			return false;
		}
		
	}
}
