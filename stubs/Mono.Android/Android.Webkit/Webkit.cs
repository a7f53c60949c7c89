// Stand-in for Mono.Android's Android.Webkit: a WebView that keeps its URL, history and settings and tells its client of page loads (no page is fetched or drawn); cookies kept per host.
using System;
using System.Collections.Generic;
using System.Linq;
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
        public virtual void OnLoadResource(WebView view, string url) { }
    }

    public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }

    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
        public virtual void OnReceivedTitle(WebView view, string title) { }
    }

    /// <summary>
    /// Keeps the URL loaded and the back/forward history; each load asks the client's ShouldOverrideUrlLoading
    /// (for loads it did not start itself), then reports OnPageStarted and OnPageFinished on the main queue.
    /// </summary>
    public partial class WebView : ViewGroup
    {
        readonly List<string> _history = new List<string>();
        readonly Dictionary<string, Java.Lang.Object> _interfaces = new Dictionary<string, Java.Lang.Object>();
        int _index = -1;
        WebViewClient _client = new WebViewClient();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url => _index >= 0 ? _history[_index] : null;
        public string OriginalUrl => Url;
        public string Title { get; private set; }
        public int Progress { get; private set; }
        /// <summary>The data of the last LoadData/LoadDataWithBaseURL.</summary>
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

        public void LoadUrl(string url) => Navigate(url, true);
        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders) => LoadUrl(url);
        public void LoadData(string data, string mimeType, string encoding) { LoadedData = data; Navigate("about:blank", true); }
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { LoadedData = data; Navigate(baseUrl ?? "about:blank", true); }
        public void PostUrl(string url, byte[] postData) => LoadUrl(url);

        /// <summary>Follows a link inside the page, as a tap would: the client may take it over.</summary>
        public void FollowLink(string url)
        {
            if (_client.ShouldOverrideUrlLoading(this, new Request(url))) return;
            Navigate(url, true);
        }

        void Navigate(string url, bool push)
        {
            if (push)
            {
                if (_index < _history.Count - 1) _history.RemoveRange(_index + 1, _history.Count - _index - 1);
                _history.Add(url);
                _index = _history.Count - 1;
            }
            Title = url;
            Progress = 0;
            var client = _client;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
            {
                client.OnPageStarted(this, url, null);
                Progress = 100;
                WebChromeClient?.OnProgressChanged(this, 100);
                client.OnPageFinished(this, url);
            });
        }

        public void Reload() { if (Url != null) Navigate(Url, false); }
        public void GoBack() { if (CanGoBack()) { _index--; Navigate(Url, false); } }
        public void GoForward() { if (CanGoForward()) { _index++; Navigate(Url, false); } }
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

    /// <summary>Cookies kept per URL host, in name=value pairs, as Set-Cookie gives them.</summary>
    public partial class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, Dictionary<string, string>> _cookies = new Dictionary<string, Dictionary<string, string>>();
        public static CookieManager Instance { get; } = new CookieManager();

        static string Host(string url) => Android.Net.Uri.Parse(url).Host ?? url;

        public void SetCookie(string url, string value)
        {
            var nv = (value ?? "").Split(';')[0].Split(new[] { '=' }, 2);
            lock (_cookies)
            {
                var host = Host(url);
                if (!_cookies.TryGetValue(host, out var d)) _cookies[host] = d = new Dictionary<string, string>();
                d[nv[0].Trim()] = nv.Length > 1 ? nv[1].Trim() : "";
            }
        }

        public string GetCookie(string url)
        {
            lock (_cookies)
                return _cookies.TryGetValue(Host(url), out var d) && d.Count > 0 ? string.Join("; ", d.Select(kv => kv.Key + "=" + kv.Value)) : null;
        }

        public bool HasCookies() { lock (_cookies) return _cookies.Values.Any(d => d.Count > 0); }
        public void RemoveAllCookie() { lock (_cookies) _cookies.Clear(); }
        public void RemoveAllCookies(IValueCallback callback) { RemoveAllCookie(); callback?.OnReceiveValue(new Java.Lang.String("true")); }
        public void RemoveSessionCookie() { }
        public void RemoveSessionCookies(IValueCallback callback) => callback?.OnReceiveValue(null);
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
