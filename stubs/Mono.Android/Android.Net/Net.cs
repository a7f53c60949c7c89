// Stand-in for Mono.Android's Android.Net: Uri parsing (scheme, authority, path, query parameters), connectivity (this machine's network), SslError.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Net
{
    /// <summary>An immutable URI reference, parsed as Android does (opaque URIs such as mailto: keep their scheme-specific part).</summary>
    public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        public static readonly Uri Empty = Parse("");

        /// <summary>
        /// A null string gives an empty URI here; Android's Uri.parse throws on null.
        /// </summary>
        public static Uri Parse(string uriString) => new StringUri(uriString ?? "");

        public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);

        /// <summary>
        /// The segment is escaped and appended to the full string, past any query; Android appends
        /// it to the path unescaped, as encoded text.
        /// </summary>
        public static Uri WithAppendedPath(Uri baseUri, string pathSegment) => Parse(baseUri.ToString().TrimEnd('/') + "/" + System.Uri.EscapeDataString(pathSegment));

        public abstract string Scheme { get; }
        public abstract string SchemeSpecificPart { get; }
        public abstract string Authority { get; }
        public abstract string Host { get; }
        public abstract int Port { get; }
        public abstract string Path { get; }
        public abstract string Query { get; }
        public abstract string EncodedQuery { get; }
        public abstract string Fragment { get; }
        public abstract IList<string> PathSegments { get; }
        public string LastPathSegment => PathSegments.LastOrDefault();
        public bool IsAbsolute => Scheme != null;
        public bool IsRelative => Scheme == null;
        public bool IsHierarchical => Scheme == null || SchemeSpecificPart.StartsWith("/");
        public bool IsOpaque => !IsHierarchical;

        public abstract string GetQueryParameter(string key);
        public abstract IList<string> GetQueryParameters(string key);
        public abstract ICollection<string> QueryParameterNames { get; }
    }

    sealed class StringUri : Uri
    {
        readonly string _s;
        readonly string _scheme, _ssp, _authority, _path, _query, _fragment;

        public StringUri(string s)
        {
            _s = s;
            var rest = s;
            var hash = rest.IndexOf('#');
            if (hash >= 0) { _fragment = Decode(rest.Substring(hash + 1)); rest = rest.Substring(0, hash); }
            var colon = rest.IndexOf(':');
            var firstSep = rest.IndexOfAny(new[] { '/', '?' });
            if (colon > 0 && (firstSep < 0 || colon < firstSep)) { _scheme = rest.Substring(0, colon); rest = rest.Substring(colon + 1); }
            _ssp = rest;
            if (_scheme != null && !rest.StartsWith("/")) return; // opaque
            var q = rest.IndexOf('?');
            if (q >= 0) { _query = rest.Substring(q + 1); rest = rest.Substring(0, q); }
            if (rest.StartsWith("//"))
            {
                rest = rest.Substring(2);
                var slash = rest.IndexOf('/');
                _authority = slash >= 0 ? rest.Substring(0, slash) : rest;
                rest = slash >= 0 ? rest.Substring(slash) : "";
            }
            _path = rest;
        }

        /// <summary>
        /// The path, host, authority and fragment are decoded here with '+' turned into a space;
        /// Android's getters for them leave '+' as it is.
        /// </summary>
        static string Decode(string s) => s == null ? null : System.Uri.UnescapeDataString(s.Replace('+', ' '));

        public override string Scheme => _scheme;
        public override string SchemeSpecificPart => Decode(_ssp);
        public override string Authority => Decode(_authority);
        public override string Host
        {
            get
            {
                if (_authority == null) return null;
                var a = _authority.Substring(_authority.IndexOf('@') + 1);
                if (a.StartsWith("[")) return a.Substring(0, a.IndexOf(']') + 1);
                var c = a.LastIndexOf(':');
                return Decode(c >= 0 ? a.Substring(0, c) : a);
            }
        }
        public override int Port
        {
            get
            {
                if (_authority == null) return -1;
                var a = _authority.Substring(_authority.IndexOf('@') + 1);
                var c = a.LastIndexOf(':');
                return c >= 0 && c > a.LastIndexOf(']') && int.TryParse(a.Substring(c + 1), out var p) ? p : -1;
            }
        }
        public override string Path => Decode(_path);
        public override string Query => _query == null ? null : System.Uri.UnescapeDataString(_query);
        public override string EncodedQuery => _query;
        public override string Fragment => _fragment;
        public override IList<string> PathSegments => (_path ?? "").Split('/').Where(p => p.Length > 0).Select(p => System.Uri.UnescapeDataString(p)).ToList();

        IEnumerable<(string key, string value)> Pairs()
        {
            if (_query == null) yield break;
            foreach (var part in _query.Split('&'))
            {
                if (part.Length == 0) continue;
                var eq = part.IndexOf('=');
                yield return eq >= 0 ? (Decode(part.Substring(0, eq)), Decode(part.Substring(eq + 1))) : (Decode(part), "");
            }
        }

        public override string GetQueryParameter(string key)
        {
            if (IsOpaque) throw new NotSupportedException("This isn't a hierarchical URI.");
            foreach (var p in Pairs()) if (p.key == key) return p.value;
            return null;
        }

        /// <summary>
        /// Unlike GetQueryParameter, this and QueryParameterNames don't refuse opaque URIs; Android
        /// throws UnsupportedOperationException from all three.
        /// </summary>
        public override IList<string> GetQueryParameters(string key) => Pairs().Where(p => p.key == key).Select(p => p.value).ToList();
        public override ICollection<string> QueryParameterNames => Pairs().Select(p => p.key).Distinct().ToList();

        public override string ToString() => _s;
        public override bool Equals(object obj) => obj is StringUri u && u._s == _s;
        public override int GetHashCode() => _s.GetHashCode();
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1, Ethernet = 9 }

    /// <summary>Reports this machine's network: connected when an interface other than loopback is up.</summary>
    public partial class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                var up = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                    .Any(n => n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback);
                // Any live interface reports as Ethernet here, Wi-Fi included; Android reports the
                // actual network's type.
                return up ? new NetworkInfo(true, ConnectivityType.Ethernet) : null;
            }
        }
    }

    public partial class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool connected, ConnectivityType type) { IsConnected = connected; Type = type; }
        public bool IsConnected { get; }
        public bool IsConnectedOrConnecting => IsConnected;
        public bool IsAvailable => IsConnected;
        public ConnectivityType Type { get; }
    }
}

namespace Android.Net.Http
{
    public enum SslErrorType { Notyetvalid = 0, Expired = 1, Idmismatch = 2, Untrusted = 3, DateInvalid = 4, Invalid = 5 }

    public partial class SslError : Java.Lang.Object
    {
        public SslError(SslErrorType error, string url) { PrimaryError = error; Url = url; }
        public SslErrorType PrimaryError { get; }
        public string Url { get; }
        /// <summary>
        /// Only the primary error counts here; Android's hasError checks every error recorded for
        /// the certificate.
        /// </summary>
        public bool HasError(SslErrorType error) => PrimaryError == error;
        public override string ToString() => $"primary error: {(int)PrimaryError} url: {Url}";
    }
}
