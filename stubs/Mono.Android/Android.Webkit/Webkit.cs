// Stand-in for Mono.Android's Android.Webkit: a WebView that fetches http pages (with CookieManager's cookies, redirects through its client), keeps its URL, history and settings and tells its client of page loads (no script is run, nothing drawn); cookies kept per host in the app's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public enum MixedContentHandling { AlwaysAllow = 0, NeverAllow = 1, CompatibilityMode = 2 }

    public enum CacheModes { Default = -1, NoCache = 2, CacheElseNetwork = 1, CacheOnly = 3 }

    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool AllowContentAccess { get; set; } = true;
        public bool AllowFileAccess { get; set; } = true;
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; } = true;
        public bool LoadsImagesAutomatically { get; set; } = true;
        public bool SupportZoom { get; private set; } = true;
        public MixedContentHandling MixedContentMode { get; set; } = MixedContentHandling.NeverAllow;
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 13; stand-in) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/120.0 Mobile Safari/537.36";
        public int TextZoom { get; set; } = 100;
        public void SetSupportZoom(bool support) => SupportZoom = support;
        public void SetAppCacheEnabled(bool flag) { }
        public void SetGeolocationEnabled(bool flag) { }
    }

    public partial interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
        bool IsForMainFrame { get; }
        string Method { get; }
    }

    public partial interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public partial class SslErrorHandler : Java.Lang.Object
    {
        public bool Cancelled { get; private set; }
        public bool Proceeded { get; private set; }
        public void Cancel() => Cancelled = true;
        public void Proceed() => Proceeded = true;
    }

    public partial class HttpAuthHandler : Java.Lang.Object
    {
        public bool Cancelled { get; private set; }
        public string ProceededUser { get; private set; }
        public string ProceededPassword { get; private set; }
        public void Cancel() => Cancelled = true;
        public void Proceed(string username, string password) { ProceededUser = username; ProceededPassword = password; }
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request?.Url?.ToString());
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel();
        public virtual void OnReceivedHttpAuthRequest(WebView view, HttpAuthHandler handler, string host, string realm) => handler.Cancel();
        public virtual void OnLoadResource(WebView view, string url) { }
    }

    public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }

    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
        public virtual void OnReceivedTitle(WebView view, string title) { }
    }

    /// <summary>
    /// Keeps the URL loaded and the back/forward history. An http(s) load fetches the page with CookieManager's cookies
    /// and keeps the answer's cookies there; each redirect asks the client's ShouldOverrideUrlLoading (as do links
    /// followed); OnPageStarted and OnPageFinished come on the main queue (after OnReceivedError when the fetch fails).
    /// A new load cancels the one in progress. javascript: URLs and EvaluateJavascript run nothing: no script engine.
    /// </summary>
    public partial class WebView : ViewGroup
    {
        readonly List<string> _history = new List<string>();
        readonly Dictionary<string, Java.Lang.Object> _interfaces = new Dictionary<string, Java.Lang.Object>();
        int _index = -1;
        int _load;  // the number of the latest load; an older one still fetching is dropped
        WebViewClient _client = new WebViewClient();
        static readonly HttpClient s_http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url => _index >= 0 ? _history[_index] : null;
        /// <summary>
        /// A redirect overwrites the history entry, so in this stub this gives the URL after
        /// redirects, unlike Android, which returns the URL that started the load.
        /// </summary>
        public string OriginalUrl => Url;
        /// <summary>
        /// This stub sets the title to the URL at each load and never calls
        /// WebChromeClient.OnReceivedTitle, unlike Android, which takes the page's own title.
        /// </summary>
        public string Title { get; private set; }
        public int Progress { get; private set; }
        /// <summary>The page shown: the data of the last LoadData/LoadDataWithBaseURL or the HTML fetched.</summary>
        public string LoadedData { get; private set; }
        public bool CanGoBack() => _index > 0;
        public bool CanGoForward() => _index < _history.Count - 1;
        public WebViewClient WebViewClient => _client;
        public WebChromeClient WebChromeClient { get; private set; }
        public IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => _interfaces;
        public bool VerticalScrollbarOverlay { get; set; }

        public void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();
        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => _interfaces[interfaceName] = obj;
        public void RemoveJavascriptInterface(string name) => _interfaces.Remove(name);

        public void LoadUrl(string url)
        {
            if (url != null && url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) return;  // a script for the page: no navigation
            Navigate(url, true);
        }
        /// <summary>
        /// additionalHttpHeaders is dropped in this stub and the load goes out with no extra
        /// headers, unlike Android, which sends those headers with the request.
        /// </summary>
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders) => LoadUrl(url);
        public void LoadData(string data, string mimeType, string encoding) { LoadedData = data; Navigate("about:blank", true); }
        /// <summary>
        /// This stub records baseUrl (about:blank when null) as the history entry and ignores
        /// historyUrl, mimeType and encoding, unlike Android, which puts historyUrl in the
        /// back/forward history.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { LoadedData = data; Navigate(baseUrl ?? "about:blank", true, fetch: false); }
        public void PostUrl(string url, byte[] postData) => Navigate(url, true, postData);

        /// <summary>Follows a link inside the page, as a tap would: the client may take it over (or load it itself).</summary>
        public void FollowLink(string url)
        {
            int load = _load;
            if (_client.ShouldOverrideUrlLoading(this, new Request(url)) || load != _load) return;
            Navigate(url, true);
        }

        /// <summary>
        /// Submits the page's first form as a tap on its submit button would, with the values typed into its fields
        /// (its other fields keep their values): a post form through PostUrl, a get form as a link followed.
        /// </summary>
        public void SubmitForm(IDictionary<string, string> values)
        {
            var form = Regex.Match(LoadedData ?? "", @"<form\b([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (!form.Success) return;
            var fields = new List<KeyValuePair<string, string>>();
            foreach (Match input in Regex.Matches(form.Groups[2].Value, @"<(?:input|textarea|select)\b[^>]*>", RegexOptions.IgnoreCase))
                if (Attribute(input.Value, "name") is string name)
                    fields.Add(new KeyValuePair<string, string>(name, values.TryGetValue(name, out var typed) ? typed : Attribute(input.Value, "value") ?? ""));
            var action = new System.Uri(new System.Uri(Url), Attribute(form.Groups[1].Value, "action") ?? Url).ToString();
            var body = new FormUrlEncodedContent(fields).ReadAsStringAsync().Result;
            if ("post".Equals(Attribute(form.Groups[1].Value, "method"), StringComparison.OrdinalIgnoreCase)) PostUrl(action, System.Text.Encoding.UTF8.GetBytes(body));
            else FollowLink(action.Split('?')[0] + "?" + body);
        }

        static string Attribute(string tag, string name)
        {
            var m = Regex.Match(tag, @"\s" + name + @"\s*=\s*""([^""]*)""", RegexOptions.IgnoreCase);
            return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        void Navigate(string url, bool push, byte[] postData = null, bool fetch = true)
        {
            if (push)
            {
                if (_index < _history.Count - 1) _history.RemoveRange(_index + 1, _history.Count - _index - 1);
                _history.Add(url);
                _index = _history.Count - 1;
            }
            Title = url;
            Progress = 0;
            int load = ++_load;
            var client = _client;
            Main(() => { if (load == _load) client.OnPageStarted(this, url, null); });
            if (fetch && url != null && (url.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https:", StringComparison.OrdinalIgnoreCase)))
                Fetch(load, client, url, postData);
            else
                Main(() => Finished(load, client, url));
        }

        static void Main(Action action) => new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);

        /// <summary>Fetches the page off the main thread; the answer is handled on the main queue unless a newer load began.</summary>
        void Fetch(int load, WebViewClient client, string url, byte[] postData)
        {
            var request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
            if (postData != null) request.Content = new ByteArrayContent(postData) { Headers = { { "Content-Type", "application/x-www-form-urlencoded" } } };
            if (CookieManager.Instance.GetCookie(url) is string cookies) request.Headers.Add("Cookie", cookies);
            request.Headers.TryAddWithoutValidation("User-Agent", Settings.UserAgentString);
            Task.Run(async () =>
            {
                try
                {
                    using var answer = await s_http.SendAsync(request);
                    if (answer.Headers.TryGetValues("Set-Cookie", out var setCookies))
                        foreach (var setCookie in setCookies) CookieManager.Instance.SetCookie(url, setCookie);
                    var html = await answer.Content.ReadAsStringAsync();
                    var status = (int)answer.StatusCode;
                    var location = answer.Headers.Location;
                    Main(() =>
                    {
                        if (load != _load) return;
                        if (status / 100 != 3 || location == null) { LoadedData = html; Finished(load, client, url); return; }
                        // A redirect: the client may take it over (or load it itself); else the load goes on there.
                        var next = new System.Uri(new System.Uri(url), location).ToString();
                        if (client.ShouldOverrideUrlLoading(this, new Request(next)) || load != _load) return;
                        _history[_index] = next;
                        Fetch(load, client, next, status == 307 || status == 308 ? postData : null);
                    });
                }
                catch (Exception e)
                {
                    var error = e.InnerException is System.Net.Sockets.SocketException { SocketErrorCode: System.Net.Sockets.SocketError.HostNotFound } ? ClientError.HostLookup : ClientError.Connect;
                    Main(() =>
                    {
                        if (load != _load) return;
                        client.OnReceivedError(this, error, e.Message, url);
                        Finished(load, client, url);
                    });
                }
            });
        }

        void Finished(int load, WebViewClient client, string url)
        {
            if (load != _load) return;
            Progress = 100;
            WebChromeClient?.OnProgressChanged(this, 100);
            client.OnPageFinished(this, url);
        }

        public void Reload() { if (Url != null) Navigate(Url, false); }
        public void GoBack() { if (CanGoBack()) { _index--; Navigate(Url, false); } }
        public void GoForward() { if (CanGoForward()) { _index++; Navigate(Url, false); } }
        /// <summary>
        /// Does nothing in this stub: a fetch under way still completes and calls OnPageFinished,
        /// unlike Android, which stops the current load.
        /// </summary>
        public void StopLoading() { }
        public void ClearHistory() { var u = Url; _history.Clear(); if (u != null) _history.Add(u); _index = _history.Count - 1; }
        public void ClearCache(bool includeDiskFiles) { }
        public void OnPause() { }
        public void OnResume() { }
        public void Destroy() { }
        public void SetInitialScale(int scaleInPercent) { }

        /// <summary>No script engine here: the callback gets "null", as for a script that yields nothing.</summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback) =>
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => resultCallback?.OnReceiveValue(new Java.Lang.String("null")));

        sealed class Request : Java.Lang.Object, IWebResourceRequest
        {
            public Request(string url) { Url = Android.Net.Uri.Parse(url); }
            public Android.Net.Uri Url { get; }
            public bool IsForMainFrame => true;
            public string Method => "GET";
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed partial class JavascriptInterfaceAttribute : Attribute { }

    /// <summary>
    /// Cookies kept per URL host, in name=value pairs, as Set-Cookie gives them; written to the app's data folder
    /// (app_webview/cookies.json) at each change and read back at the first use in a run, as Android's WebView keeps
    /// its cookies (session ones too) across starts.
    /// </summary>
    public partial class CookieManager : Java.Lang.Object
    {
        static CookieManager s_instance;
        readonly string _file = System.IO.Path.Combine(Android.App.Application.DataRoot, "app_webview", "cookies.json");
        readonly Dictionary<string, Dictionary<string, string>> _cookies;
        public static CookieManager Instance => LazyInitializer.EnsureInitialized(ref s_instance, () => new CookieManager());

        CookieManager()
        {
            _cookies = File.Exists(_file) ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(_file)) : new Dictionary<string, Dictionary<string, string>>();
        }

        void Save()
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_file));
            File.WriteAllText(_file, JsonSerializer.Serialize(_cookies));
        }

        static string Host(string url) => Android.Net.Uri.Parse(url).Host ?? url;

        /// <summary>
        /// Only the name=value part before the first ';' is kept, keyed by host alone. Domain,
        /// Path, Expires and Max-Age are dropped, so a cookie the server expires is still sent,
        /// unlike Android, which applies those attributes.
        /// </summary>
        public void SetCookie(string url, string value)
        {
            var nv = (value ?? "").Split(';')[0].Split(new[] { '=' }, 2);
            lock (_cookies)
            {
                var host = Host(url);
                if (!_cookies.TryGetValue(host, out var d)) _cookies[host] = d = new Dictionary<string, string>();
                d[nv[0].Trim()] = nv.Length > 1 ? nv[1].Trim() : "";
                Save();
            }
        }

        public string GetCookie(string url)
        {
            lock (_cookies)
                return _cookies.TryGetValue(Host(url), out var d) && d.Count > 0 ? string.Join("; ", d.Select(kv => kv.Key + "=" + kv.Value)) : null;
        }

        public bool HasCookies() { lock (_cookies) return _cookies.Values.Any(d => d.Count > 0); }
        public void RemoveAllCookie() { lock (_cookies) { _cookies.Clear(); Save(); } }
        public void RemoveAllCookies(IValueCallback callback) { RemoveAllCookie(); callback?.OnReceiveValue(new Java.Lang.String("true")); }
        /// <summary>
        /// Does nothing in this stub, so session cookies stay and are sent on later loads, unlike
        /// Android, which removes them.
        /// </summary>
        public void RemoveSessionCookie() { }
        public void RemoveSessionCookies(IValueCallback callback) => callback?.OnReceiveValue(null);
        /// <summary>
        /// Ignored in this stub: cookies are still stored and sent, unlike Android, where false
        /// stops WebView from sending and accepting cookies.
        /// </summary>
        public void SetAcceptCookie(bool accept) { }
        public void SetAcceptThirdPartyCookies(WebView webview, bool accept) { }
        public void Flush() { }
    }

    public partial class CookieSyncManager : Java.Lang.Object
    {
        public static CookieSyncManager CreateInstance(Context context) => new CookieSyncManager();
        public static CookieSyncManager Instance { get; } = new CookieSyncManager();
        public void Sync() { }
    }
}
