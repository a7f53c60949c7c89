// Stand-in for Mono.Android's Java.IO, Java.Net and Java.Util: files, URL connections, Locale, TimeZone, UUID on .NET.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net.Http;

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string child) { Path = System.IO.Path.Combine(parent.Path, child); }
        public File(string parent, string child) { Path = System.IO.Path.Combine(parent, child); }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        /// <summary>
        /// Symbolic links are not resolved here, unlike Java's getCanonicalPath.
        /// </summary>
        public string CanonicalPath => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(Path);
        public string Parent => System.IO.Path.GetDirectoryName(Path);
        public File ParentFile => Parent == null ? null : new File(Parent);
        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        public bool IsDirectory => Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);
        public long Length() => System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;
        /// <summary>
        /// Returns true even when the directory already existed, where Java's mkdirs returns false.
        /// </summary>
        public bool Mkdirs() { Directory.CreateDirectory(Path); return true; }
        /// <summary>
        /// Creates missing parent directories, which Java's mkdir does not.
        /// </summary>
        public bool Mkdir() => Mkdirs();
        public bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            // A non-empty directory throws IOException here, where Java's delete returns false.
            if (Directory.Exists(Path)) { Directory.Delete(Path); return true; }
            return false;
        }
        public File[] ListFiles() => Directory.Exists(Path) ? Array.ConvertAll(Directory.GetFileSystemEntries(Path), p => new File(p)) : null;
        public override string ToString() => Path;
    }

    public partial class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Net
{
    public partial class URL : Java.Lang.Object
    {
        public URL(string spec) { Spec = spec; }
        public string Spec { get; }
        public URLConnection OpenConnection() => new HttpURLConnection(this);
        public override string ToString() => Spec;
    }

    /// <summary>A connection that fetches the URL with HttpClient when its stream is first read.</summary>
    public partial class URLConnection : Java.Lang.Object
    {
        static readonly HttpClient s_client = new HttpClient();
        readonly Dictionary<string, string> _headers = new Dictionary<string, string>();
        Stream _stream;

        protected URLConnection(URL url) { Url = url; }
        public URL Url { get; }
        /// <summary>
        /// Both timeouts are stored but never applied to the request, unlike Java.
        /// </summary>
        public int ConnectTimeout { get; set; }
        public int ReadTimeout { get; set; }

        /// <summary>
        /// Replaces an earlier value for the key, where Java's addRequestProperty keeps both.
        /// </summary>
        public void AddRequestProperty(string key, string value) => _headers[key] = value;
        public void SetRequestProperty(string key, string value) => _headers[key] = value;

        public Stream InputStream
        {
            get
            {
                if (_stream != null) return _stream;
                var request = new HttpRequestMessage(HttpMethod.Get, Url.Spec);
                foreach (var h in _headers) request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                var response = s_client.Send(request);
                ResponseCode = (int)response.StatusCode;
                response.EnsureSuccessStatusCode();
                var ms = new MemoryStream();
                response.Content.ReadAsStream().CopyTo(ms);
                ms.Position = 0;
                return _stream = ms;
            }
        }

        /// <summary>
        /// Stays 0 until InputStream is read, whereas Java's getResponseCode connects by itself.
        /// </summary>
        public int ResponseCode { get; private set; }
    }

    public partial class HttpURLConnection : URLConnection
    {
        public HttpURLConnection(URL url) : base(url) { }
    }

    public partial class HttpCookie : Java.Lang.Object
    {
        public HttpCookie(string name, string value) { Name = name; Value = value; }
        public string Name { get; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }

        /// <summary>Parses a Set-Cookie header value: name=value, then attributes.</summary>
        public static IList<HttpCookie> Parse(string header)
        {
            var list = new List<HttpCookie>();
            if (string.IsNullOrEmpty(header)) return list;
            var parts = header.Split(';');
            var nv = parts[0].Split(new[] { '=' }, 2);
            var cookie = new HttpCookie(nv[0].Trim(), nv.Length > 1 ? nv[1].Trim() : "");
            for (int i = 1; i < parts.Length; i++)
            {
                var a = parts[i].Split(new[] { '=' }, 2);
                var key = a[0].Trim().ToLowerInvariant();
                var val = a.Length > 1 ? a[1].Trim() : "";
                // Only Domain and Path are kept; Java also keeps attributes such as Max-Age and
                // Secure.
                if (key == "domain") cookie.Domain = val;
                else if (key == "path") cookie.Path = val;
            }
            list.Add(cookie);
            return list;
        }
    }
}

namespace Java.Util
{
    public partial class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language ?? ""; }
        public Locale(string language, string country) { Language = language ?? ""; Country = country ?? ""; }
        public string Language { get; }
        public string Country { get; } = "";
        public static Locale Default { get; set; } = FromCulture(System.Globalization.CultureInfo.CurrentCulture);
        public static Locale German => new Locale("de", "DE");
        public static Locale English => new Locale("en");
        public static Locale Us => new Locale("en", "US");
        public static Locale[] GetAvailableLocales() => System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures).Select(c => FromCulture(c)).ToArray();
        /// <summary>
        /// Java gives a language name such as "English" here, not the code.
        /// </summary>
        public string DisplayLanguage => Language;
        public string ToLanguageTag() => Country == "" ? Language : Language + "-" + Country;
        public override string ToString() => Country == "" ? Language : Language + "_" + Country;

        static Locale FromCulture(System.Globalization.CultureInfo c)
        {
            var name = c.Name;
            if (string.IsNullOrEmpty(name)) return new Locale("en", "US");
            var p = name.Split('-');
            return p.Length > 1 ? new Locale(p[0], p[1]) : new Locale(p[0]);
        }
    }

    public partial class TimeZone : Java.Lang.Object
    {
        TimeZone(string id) { ID = id; }
        public string ID { get; }
        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local.Id);
        public string DisplayName => ID;
    }

    public partial class UUID : Java.Lang.Object
    {
        readonly Guid _guid;
        UUID(Guid guid) { _guid = guid; }
        public static UUID RandomUUID() => new UUID(Guid.NewGuid());
        public override string ToString() => _guid.ToString("D");
    }
}
