// Stand-in for the Draravia blog backend (ynaa=nh_*) and app-backend host (bas=nh_*): answers computed from a JSON data file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DraraviaBackend
{
    /// <summary>
    /// Keeps posts, categories, comments and pushes in a data file and answers the app's queries from them,
    /// each answer inside the [#NH_DRARAVIA_START#]…[#NH_DRARAVIA_END#] envelope.
    /// </summary>
    public sealed class BlogBackend : IDisposable
    {
        public const string StartMarker = "[#NH_DRARAVIA_START#]";
        public const string EndMarker = "[#NH_DRARAVIA_END#]";

        const int MissingId = 15, NoEvents = 22, NoHomepresets = 23, UnknownSocialNetwork = 24,
            MissingParameter = 30, InactiveId = 35, NoAdditionalItems = 36;

        readonly HttpListener _listener = new HttpListener();
        readonly string _dataFile;
        readonly object _lock = new object();
        JObject _data;
        bool _signedIn;

        public string BaseUrl { get; }

        BlogBackend(string dataFile, int port, string host)
        {
            _dataFile = dataFile;
            _data = JObject.Parse(File.ReadAllText(dataFile));
            BaseUrl = "http://" + host + ":" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
        }

        /// <summary>Starts the server on 127.0.0.1 (or host, a name of this machine); port 0 takes a free one.</summary>
        public static BlogBackend Start(string dataFile, int port = 0, string host = "127.0.0.1")
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var backend = new BlogBackend(dataFile, port, host);
            backend._listener.Start();
            new Thread(backend.Serve) { IsBackground = true, Name = "DraraviaBackend" }.Start();
            return backend;
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            string body;
            string type = "text/plain; charset=utf-8";
            try
            {
                var query = HttpUtility.ParseQueryString(context.Request.Url.Query);
                if (context.Request.HasEntityBody)
                {
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        var form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                        foreach (string key in form) if (key != null) query[key] = form[key];
                    }
                }
                lock (_lock)
                {
                    body = LoginPage(context, query, ref type) ?? Answer(query, context.Request.HttpMethod, ref type);
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                body = e.Message;
            }
            var bytes = Encoding.UTF8.GetBytes(body ?? string.Empty);
            try
            {
                context.Response.ContentType = type;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { } // the client went away, or the listener already answered (411)
        }

        /// <summary>
        /// A blog with a "login" in its data asks for it on every blog query until the right credentials come, then
        /// stays open: with a "user", user and password as Basic authentication (the page asks for credentials),
        /// else the single "password" through the password-protected form. Null when the query may be answered.
        /// </summary>
        string LoginPage(HttpListenerContext context, NameValueCollection q, ref string type)
        {
            var login = (JObject)_data["login"];
            if (login == null || _signedIn || q["bas"] != null) return null;
            type = "text/html; charset=utf-8";
            if (login["user"] != null)
            {
                var auth = context.Request.Headers["Authorization"] ?? "";
                _signedIn = auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)
                    && auth.Substring(6).Trim() == Convert.ToBase64String(Encoding.UTF8.GetBytes(login["user"] + ":" + login["password"]));
                if (_signedIn) return null;
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"Draravia\"");
                return "<!DOCTYPE html><html><body><p>Please enter your credentials.</p></body></html>";
            }
            _signedIn = q["password-protected"] == "login" && q["password_protected_pwd"] == (string)login["password"];
            if (_signedIn) return null;
            return "<!DOCTYPE html><html><body><form method=\"post\" action=\"" + BaseUrl + "?password-protected=login\">"
                + "<input type=\"password\" name=\"password_protected_pwd\"><input type=\"hidden\" name=\"password-protected\" value=\"login\">"
                + "</form></body></html>";
        }

        /// <summary>Computes the answer to one query.</summary>
        string Answer(NameValueCollection q, string method, ref string type)
        {
            var bas = q["bas"];
            if (bas == "nh_settings") return Wrap(new JObject { ["settings"] = BackendSettings(q) });
            if (bas == "nh_push_history") return Wrap(new JObject { ["pushes"] = PushHistory(q) });
            if (bas == "register_device") return Wrap(RegisterDevice(q));

            switch (q["ynaa"])
            {
                case "nh_settings": return Wrap(new JObject { ["settings"] = Settings() });
                case "nh_categories": return Wrap(new JObject { ["categories"] = Categories() });
                case "nh_articles": return Wrap(new JObject { ["articles"] = ArticleList(q) });
                case "nh_related": return Wrap(new JObject { ["articles"] = Related(q) });
                case "nh_article": return Wrap(new JObject { ["article"] = ArticleDetail(q) });
                case "nh_content": type = "text/html; charset=utf-8"; return Wrap(Content(q));
                case "nh_comments":
                    if (q["nh_action"] == "add") return Wrap(new JObject { ["response"] = AddComment(q) });
                    return Wrap(new JObject { ["comments"] = CommentList(q) });
                case "nh_social": return Wrap(new JObject { ["social"] = Social(q) });
                case "nh_event": return Wrap(new JObject { ["event"] = Event(q) });
                case "nh_events": return Wrap(new JObject { ["events"] = EventList() });
                case "nh_homepresets": return Wrap(new JObject { ["homepresets"] = HomePresets() });
                case "nh_teaser": return Wrap(new JObject { ["teaser"] = Teaser() });
                case "nh_locations": return Wrap(new JObject { ["locations"] = Locations() });
            }
            return Wrap(new JObject { ["error"] = Error(MissingParameter, "unknown query") });
        }

        static string Wrap(JObject json) => Wrap(json.ToString(Formatting.None));

        static string Wrap(string content) => StartMarker + content + EndMarker;

        static JObject Error(int code, string message) => new JObject { ["error_code"] = code, ["error_message"] = message };

        /// <summary>The error object of a successful answer (the app reads its code without a null check).</summary>
        static JObject NoError() => Error(0, "");

        IEnumerable<JObject> Posts => ((JArray)_data["posts"] ?? new JArray()).Cast<JObject>();

        IEnumerable<JObject> CategoryList => ((JArray)_data["categories"] ?? new JArray()).Cast<JObject>();

        IEnumerable<JObject> CommentsOf(int postId) =>
            ((JArray)_data["comments"] ?? new JArray()).Cast<JObject>().Where(c => (int)c["post_id"] == postId);

        static int Int(NameValueCollection q, string key, int fallback)
        {
            int value;
            return int.TryParse(q[key], out value) ? value : fallback;
        }

        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        long LatestTimestamp(IEnumerable<JObject> posts) => posts.Select(p => (long?)p["timestamp"] ?? 0).DefaultIfEmpty(0).Max();

        string ShareLink(JObject post) => BaseUrl + "?p=" + (int)post["id"];

        /// <summary>A category and all categories below it.</summary>
        HashSet<int> CategoryTree(int id)
        {
            var ids = new HashSet<int> { id };
            bool grown = true;
            while (grown)
            {
                grown = false;
                foreach (var c in CategoryList)
                    if (ids.Contains((int)c["parent_id"]) && ids.Add((int)c["id"])) grown = true;
            }
            return ids;
        }

        JObject Settings()
        {
            var settings = (JObject)_data["settings"].DeepClone();
            settings["error"] = NoError();
            return settings;
        }

        JObject BackendSettings(NameValueCollection q)
        {
            if (q["id"] == null) return new JObject { ["error"] = Error(MissingId, "id missing") };
            if (Int(q, "id", -1) != (int)_data["appId"]) return new JObject { ["error"] = Error(InactiveId, "app not active") };
            var backend = (JObject)_data["backend"].DeepClone();
            backend["error"] = NoError();
            return backend;
        }

        JObject Categories()
        {
            var items = new JArray();
            var byId = new JObject();
            foreach (var c in CategoryList.OrderBy(c => (int)c["pos"]))
            {
                var cat = (JObject)c.DeepClone();
                cat.Remove("password");
                var newest = Posts.Where(p => CategoryTree((int)c["id"]).Contains((int)p["cat_id"]))
                    .OrderByDescending(p => (long)p["timestamp"]).FirstOrDefault();
                cat["post_id"] = newest != null ? ((int)newest["id"]).ToString() : null;
                cat["post_img"] = newest?["img"];
                cat["post_date"] = newest != null ? (long)newest["timestamp"] : 0;
                items.Add(cat);
                byId[((int)c["id"]).ToString()] = cat;
            }
            return new JObject
            {
                ["error"] = NoError(),
                ["changes"] = 1,
                ["items"] = items,
                ["ass_cats"] = byId,
                ["timestamp"] = LatestTimestamp(Posts),
            };
        }

        JObject ArticleInfo(JObject post, int position) => new JObject
        {
            ["id"] = post["id"],
            ["pos"] = position,
            ["type"] = post["type"] ?? "article",
            ["title"] = post["title"],
            ["excerpt"] = post["excerpt"],
            ["thumb"] = post["thumb"],
            ["img"] = post["img"],
            ["publish_timestamp"] = post["timestamp"],
            ["post_date"] = post["timestamp"],
            ["cat_id"] = post["cat_id"],
            ["share_link"] = ShareLink(post),
            ["timestamp"] = post["timestamp"],
        };

        JObject Articles(IEnumerable<JObject> posts, int offset, int limit)
        {
            var page = posts.OrderByDescending(p => (long)p["timestamp"]).Skip(offset).Take(limit).ToList();
            var result = new JObject
            {
                ["error"] = NoError(),
                ["changes"] = 1,
                ["timestamp"] = LatestTimestamp(posts),
                ["orderby"] = "date",
                ["order"] = "desc",
                ["items"] = new JArray(page.Select((p, i) => ArticleInfo(p, offset + i + 1))),
            };
            if (page.Count == 0 && offset > 0) result["error"] = Error(NoAdditionalItems, "no additional items");
            return result;
        }

        JObject ArticleList(NameValueCollection q)
        {
            if (q["nh_id"] == null) return new JObject { ["error"] = Error(MissingId, "nh_id missing") };
            int id = Int(q, "nh_id", 0);
            var posts = id == 0 ? Posts : Posts.Where(p => CategoryTree(id).Contains((int)p["cat_id"]));
            return Articles(posts.ToList(), Int(q, "nh_offset", 0), Int(q, "nh_limit", int.MaxValue));
        }

        JObject Related(NameValueCollection q)
        {
            var post = FindPost(q);
            if (post == null) return new JObject { ["error"] = Error(MissingId, "unknown post") };
            return Articles(Posts.Where(p => (int)p["cat_id"] == (int)post["cat_id"] && (int)p["id"] != (int)post["id"]).ToList(), 0, 5);
        }

        JObject FindPost(NameValueCollection q)
        {
            if (q["nh_url"] != null)
            {
                var url = q["nh_url"];
                return Posts.FirstOrDefault(p => ShareLink(p) == url || url.EndsWith("?p=" + (int)p["id"]));
            }
            int id = Int(q, "nh_id", -1);
            return Posts.FirstOrDefault(p => (int)p["id"] == id);
        }

        JObject ArticleDetail(NameValueCollection q)
        {
            if (q["nh_id"] == null && q["nh_url"] == null) return new JObject { ["error"] = Error(MissingId, "nh_id missing") };
            var post = FindPost(q);
            if (post == null) return new JObject { ["error"] = Error(InactiveId, "unknown post") };
            long ts = (long)post["timestamp"];
            return new JObject
            {
                ["error"] = NoError(),
                ["id"] = post["id"],
                ["title"] = post["title"],
                ["showFeatureImageInPost"] = 1,
                ["content"] = post["content"],
                ["changes"] = Int(q, "nh_ts", 0) < ts ? 1 : 0,
                ["type"] = post["type"] ?? "article",
                ["format"] = "standard",
                ["sharelink"] = ShareLink(post),
                ["comment_status"] = post["comment_status"] ?? "open",
                ["comments_count"] = CommentsOf((int)post["id"]).Count(),
                ["catid"] = post["cat_id"],
                ["location"] = post["location_info"] != null ? 1 : 0,
                ["location_info"] = post["location_info"],
                ["img"] = new JObject { ["src"] = post["img"] },
                ["thumb"] = new JArray(post["thumb"]),
                ["timestamp"] = ts,
                ["post_date"] = ts,
            };
        }

        string Content(NameValueCollection q)
        {
            var post = FindPost(q);
            if (post == null) return Error(InactiveId, "unknown post").ToString(Formatting.None);
            var password = CategoryPassword(post);
            if (password != null && q["acpwd-pass"] != password)
                return "<!DOCTYPE html><html><body><form method=\"post\">[!!!NH-Category-Login!!!]<input type=\"password\" name=\"acpwd-pass\"></form></body></html>";
            return "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode((string)post["title"]) + "</title></head><body><h1>"
                + WebUtility.HtmlEncode((string)post["title"]) + "</h1>" + (string)post["content"] + "</body></html>";
        }

        /// <summary>The password of the protected category (one with a "password") that holds the post, else null.</summary>
        string CategoryPassword(JObject post) => CategoryList
            .Where(c => c["password"] != null && CategoryTree((int)c["id"]).Contains((int)post["cat_id"]))
            .Select(c => (string)c["password"]).FirstOrDefault();

        JObject CommentList(NameValueCollection q)
        {
            var post = FindPost(q);
            if (post == null) return new JObject { ["error"] = Error(MissingId, "unknown post") };
            var items = CommentsOf((int)post["id"]).OrderBy(c => (long)c["date"]).Select(c => new JObject
            {
                ["id"] = c["id"],
                ["parent_id"] = c["parent_id"],
                ["name"] = c["name"],
                ["content"] = c["content"],
                ["date"] = c["date"],
            }).ToList();
            return new JObject { ["error"] = NoError(), ["count"] = items.Count, ["items"] = new JArray(items) };
        }

        JObject AddComment(NameValueCollection q)
        {
            var post = FindPost(q);
            if (post == null) return new JObject { ["error"] = Error(MissingId, "unknown post"), ["status"] = "error" };
            string text = q["nh_comment"], email = q["nh_email"], name = q["nh_name"];
            if (string.IsNullOrWhiteSpace(text) || string.IsNullOrWhiteSpace(name) || email == null || !email.Contains("@"))
                return new JObject { ["error"] = Error(MissingParameter, "comment, name and email are required"), ["status"] = "error" };
            var comments = (JArray)_data["comments"] ?? (JArray)(_data["comments"] = new JArray());
            int id = comments.Select(c => (int)c["id"]).DefaultIfEmpty(0).Max() + 1;
            comments.Add(new JObject
            {
                ["id"] = id,
                ["post_id"] = post["id"],
                ["parent_id"] = Int(q, "nh_comment_id", 0),
                ["name"] = name,
                ["email"] = email,
                ["content"] = text,
                ["date"] = Now(),
            });
            File.WriteAllText(_dataFile, _data.ToString(Formatting.Indented));
            return new JObject { ["error"] = NoError(), ["status"] = "ok" };
        }

        JObject Social(NameValueCollection q)
        {
            if (q["nh_n"] != "fb") return new JObject { ["error"] = Error(UnknownSocialNetwork, "unknown social network") };
            var items = ((JArray)_data["social"] ?? new JArray()).Cast<JObject>().OrderByDescending(i => (long)i["created_time"]);
            return new JObject { ["error"] = NoError(), ["items"] = new JArray(items) };
        }

        JObject Event(NameValueCollection q)
        {
            int id = Int(q, "nh_id", -1);
            var ev = ((JArray)_data["events"] ?? new JArray()).Cast<JObject>().FirstOrDefault(e => (int)e["id"] == id);
            if (ev == null) return new JObject { ["error"] = Error(NoEvents, "no event") };
            var result = (JObject)ev.DeepClone();
            result["error"] = NoError();
            return result;
        }

        JObject EventList()
        {
            var items = ((JArray)_data["events"] ?? new JArray()).Cast<JObject>().OrderBy(e => (long)e["start"]).ToList();
            return new JObject
            {
                ["error"] = items.Count == 0 ? Error(NoEvents, "no events") : NoError(),
                ["items"] = new JArray(items),
                ["timestamp"] = items.Select(e => (long)e["timestamp"]).DefaultIfEmpty(0).Max(),
            };
        }

        JObject HomePresets()
        {
            var items = ((JArray)_data["homepresets"] ?? new JArray()).Cast<JObject>().OrderBy(i => (int)i["pos"]).ToList();
            return new JObject
            {
                ["error"] = items.Count == 0 ? Error(NoHomepresets, "no home presets") : NoError(),
                ["changes"] = 1,
                ["items"] = new JArray(items),
                ["timestamp"] = LatestTimestamp(Posts),
            };
        }

        JObject Teaser()
        {
            var ids = ((JArray)_data["teaser"] ?? new JArray()).Select(t => (int)t).ToList();
            var items = ids.Select(id => Posts.FirstOrDefault(p => (int)p["id"] == id)).Where(p => p != null).Select(p => new JObject
            {
                ["title"] = p["title"],
                ["type"] = p["type"] ?? "article",
                ["id"] = p["id"],
                ["cat_id"] = p["cat_id"],
                ["url"] = ShareLink(p),
                ["thumb"] = p["img"] ?? p["thumb"],
            });
            return new JObject { ["error"] = NoError(), ["items"] = new JArray(items), ["timestamp"] = LatestTimestamp(Posts) };
        }

        JObject Locations()
        {
            var items = Posts.Where(p => p["location_info"] != null && p["location_info"].Type == JTokenType.Object)
                .GroupBy(p => (string)p["location_info"]["title"])
                .Select(g =>
                {
                    var info = (JObject)g.First()["location_info"];
                    return new JObject
                    {
                        ["title"] = info["title"],
                        ["lat"] = info["lat"],
                        ["lng"] = info["lng"],
                        ["address"] = info["address"],
                        ["pintype"] = info["pintype"],
                        ["posts"] = new JArray(g.Select(p => new JObject { ["post_id"] = p["id"], ["cat_id"] = p["cat_id"] })),
                    };
                });
            return new JObject
            {
                ["error"] = NoError(),
                ["title"] = _data["locationsTitle"],
                ["items"] = new JArray(items),
                ["timestamp"] = LatestTimestamp(Posts),
            };
        }

        JObject PushHistory(NameValueCollection q)
        {
            if (Int(q, "id", -1) != (int)_data["appId"]) return new JObject { ["error"] = Error(InactiveId, "app not active") };
            var all = ((JArray)_data["pushes"] ?? new JArray()).Cast<JObject>().OrderByDescending(p => (long)p["ts"]).ToList();
            int offset = Int(q, "offset", 0), limit = Int(q, "limit", 20);
            var page = all.Skip(offset).Take(limit).ToList();
            return new JObject
            {
                ["error"] = page.Count == 0 && offset > 0 ? Error(NoAdditionalItems, "no additional items") : NoError(),
                ["changes"] = 1,
                ["orderby"] = "ts",
                ["order"] = "desc",
                ["items"] = new JArray(page),
                ["timestamp"] = all.Select(p => (long)p["ts"]).DefaultIfEmpty(0).Max(),
            };
        }

        /// <summary>Keeps a device's push registration (the form's "data": id, active and deactive categories…), the latest one per id, under "devices" in the data file.</summary>
        JObject RegisterDevice(NameValueCollection q)
        {
            var device = q["data"] != null ? JObject.Parse(q["data"]) : null;
            if (device?["id"] == null) return new JObject { ["error"] = Error(MissingId, "id missing") };
            var devices = (JArray)_data["devices"] ?? (JArray)(_data["devices"] = new JArray());
            foreach (var old in devices.Where(d => (string)d["id"] == (string)device["id"]).ToList()) old.Remove();
            device["ts"] = Now();
            devices.Add(device);
            File.WriteAllText(_dataFile, _data.ToString(Formatting.Indented));
            return new JObject { ["error"] = NoError() };
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
