// Stand-in for the Syrovex servers: the REST controller, the SSO login and userinfo, and the live-news portal pages, on 127.0.0.1.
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

namespace SyrovexServer
{
    /// <summary>
    /// Answers the controller's actions (ControllerUrl/&lt;action&gt;, GET query or POST form) from a data folder of
    /// editions, issues, pages (small PDFs), supplements and stories, JSON inside the CRequestData envelope
    /// {Result, Caption, Message, Content}; serves the SSO login page, which sets the four cookies and redirects to
    /// the retransfer URL, the userinfo endpoint, and the portal pages for My Topics, More Topics and Watchlist.
    /// </summary>
    public sealed class Server : IDisposable
    {
        const int Succeeded = 0, Failed = 1;
        const string PdfImageType = "9";

        // Actions whose answer is not wrapped in the envelope.
        static readonly HashSet<string> Plain = new HashSet<string> { "UpdateUserClient", "MayUseEPaper", "IsActive", "Deactivate", "token" };

        readonly HttpListener _listener = new HttpListener();
        readonly string _dataFolder;
        readonly object _lock = new object();
        readonly JObject _data;
        // Session state: tokens and sessions handed out, each user's watch list, personalisation, modules, purchases.
        readonly Dictionary<string, string> _accessTokens = new Dictionary<string, string>();   // access token -> user
        readonly Dictionary<string, string> _refreshTokens = new Dictionary<string, string>();  // refresh token -> user
        readonly HashSet<string> _sessions = new HashSet<string>();
        readonly Dictionary<string, List<JObject>> _watchLists = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, JObject> _personalization = new Dictionary<string, JObject>();
        readonly Dictionary<string, string> _purchases = new Dictionary<string, string>();
        readonly List<JObject> _storyViews = new List<JObject>();  // PrintStoryView log: user, log type, story, issue

        public string BaseUrl { get; }
        public string ControllerUrl => BaseUrl + "controller";
        public string SsoUrl => BaseUrl + "sso";
        public string PortalUrl => BaseUrl + "portal";

        Server(string dataFolder, int port)
        {
            _dataFolder = dataFolder;
            _data = JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "controller.json")));
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(BaseUrl);
        }

        /// <summary>Starts the servers on 127.0.0.1; port 0 takes a free one.</summary>
        public static Server Start(string dataFolder, int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var server = new Server(dataFolder, port);
            server._listener.Start();
            new Thread(server.Serve) { IsBackground = true, Name = "SyrovexServer" }.Start();
            return server;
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

        sealed class Answer
        {
            public int Status = 200;
            public string Type = "application/json; charset=utf-8";
            public byte[] Body = new byte[0];
            public string Location;
            public List<Cookie> Cookies = new List<Cookie>();

            public static Answer Text(string text, string type) => new Answer { Type = type, Body = Encoding.UTF8.GetBytes(text) };
        }

        void Handle(HttpListenerContext context)
        {
            Answer answer;
            try
            {
                var request = context.Request;
                var query = HttpUtility.ParseQueryString(request.Url.Query);
                if (request.HasEntityBody)
                {
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        var form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                        foreach (string key in form) if (key != null) query[key] = form[key];
                    }
                }
                var path = request.Url.AbsolutePath.Trim('/').Split('/');
                lock (_lock)
                {
                    switch (path[0])
                    {
                        case "controller": answer = Controller(path.Length > 1 ? path[1] : string.Empty, query, request); break;
                        case "sso": answer = Sso(path.Length > 1 ? path[1] : string.Empty, query, request); break;
                        case "portal": answer = Portal(path.Skip(1).ToArray(), request); break;
                        case "logout": answer = Portal(path, request); break; // the app's logout URL is the portal origin's /logout
                        default: answer = new Answer { Status = 404 }; break;
                    }
                }
            }
            catch (Exception e)
            {
                answer = Answer.Text(e.Message, "text/plain");
                answer.Status = 500;
            }
            try
            {
                var response = context.Response;
                response.StatusCode = answer.Status;
                response.ContentType = answer.Type;
                // One Set-Cookie header per cookie: AppendCookie folds them into one, of which a client keeps the first only.
                foreach (var cookie in answer.Cookies) response.Headers.Add("Set-Cookie", cookie.Name + "=" + cookie.Value + "; Path=" + cookie.Path);
                if (answer.Location != null) response.RedirectLocation = answer.Location;
                response.ContentLength64 = answer.Body.Length;
                response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
                response.Close();
            }
            catch (Exception) { } // the client went away
        }

        #region Controller
        static Answer Envelope(string action, JToken content, int result = Succeeded, string message = "")
        {
            var envelope = new JObject { ["Result"] = result, ["Caption"] = action, ["Message"] = message, ["Content"] = content };
            return Answer.Text(envelope.ToString(Formatting.None), "application/json; charset=utf-8");
        }

        static Answer Json(JToken content) => Answer.Text(content.ToString(Formatting.None), "application/json; charset=utf-8");

        static Answer Bytes(byte[] bytes, string type) => new Answer { Type = type, Body = bytes };

        static int Int(NameValueCollection q, string key)
        {
            int value;
            return int.TryParse(q[key], out value) ? value : -1;
        }

        JArray List(string name) => (JArray)_data[name] ?? new JArray();

        IEnumerable<JObject> Items(string name) => List(name).Cast<JObject>();

        JObject Find(string name, int id) => Items(name).FirstOrDefault(i => (int)i["Id"] == id);

        /// <summary>The user a bearer token belongs to, or null.</summary>
        string User(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"] ?? string.Empty;
            string user;
            return header.StartsWith("Bearer ") && _accessTokens.TryGetValue(header.Substring(7), out user) ? user : null;
        }

        Answer Controller(string action, NameValueCollection q, HttpListenerRequest request)
        {
            var answer = ControllerAction(action, q, request);
            if (answer == null)
                return Plain.Contains(action) ? new Answer { Status = 404 } : Envelope(action, null, Failed, "Unknown action " + action);
            return answer;
        }

        Answer ControllerAction(string action, NameValueCollection q, HttpListenerRequest request)
        {
            switch (action)
            {
                case "Configuration":
                    return Envelope(action, new JObject { ["Id"] = 1, ["SsoRetransferUrl"] = SsoUrl + "/retransfer", ["SsoUserInfoUrl"] = SsoUrl + "/userinfo" });
                case "Ping": return Envelope(action, "PING OK", Succeeded, "PING OK");
                case "IsActive":
                    bool active = _sessions.Contains(q["strSessionGuid"] ?? string.Empty);
                    return Json(new JObject { ["sessionActive"] = active, ["success"] = true });
                case "Deactivate":
                    _sessions.Remove(q["strSessionGuid"] ?? string.Empty);
                    return Answer.Text("Successfully logged out.", "text/plain; charset=utf-8");
                case "token": return Token(q);

                case "LiveNewsStories": return Envelope(action, new JArray(Items("stories").OrderByDescending(s => (DateTime)s["PubDate"])));
                case "LiveNewsStory":
                    var story = Find("stories", Int(q, "kStoryId"));
                    return story == null ? Envelope(action, null, Failed, "No such story") : Envelope(action, story);
                case "LiveNewsStoryUrl":
                    var byGuid = Items("stories").FirstOrDefault(s => (string)s["Guid"] == q["strStoryGuid"]);
                    return byGuid == null ? Envelope(action, null, Failed, "No such story") : Envelope(action, PortalUrl + "/story/" + (string)byGuid["Guid"]);
                case "LiveNewsLocalities": return Envelope(action, Personalized("localities", "strLocalityIds", request));
                case "LiveNewsSections": return Envelope(action, Personalized("sections", "strSectionIds", request));
                case "LiveNewsTopics": return Envelope(action, Personalized("topics", "strInternetTagIds", request));
                case "LiveNewsUserPersonalization":
                    return Envelope(action, _personalization.TryGetValue(User(request) ?? string.Empty, out var mine) ? mine : new JObject());
                case "SetLiveNewsUserPersonalization":
                    var user = User(request);
                    if (user == null) return Envelope(action, false, Failed, "Not logged in");
                    var choice = new JObject();
                    foreach (var key in new[] { "kMainLocalityId", "strLocalityIds", "strSectionIds", "strInternetTagIds" }) choice[key] = q[key] ?? string.Empty;
                    _personalization[user] = choice;
                    return Envelope(action, true);
                case "SearchInternetTags":
                    var search = (q["strSearch"] ?? string.Empty).Trim();
                    return Envelope(action, new JArray(Items("internetTags").Where(t => ((string)t["DisplayName"]).IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)));
                case "Modules": return Envelope(action, List("modules"));
                case "SetModule":
                    var module = Find("modules", Int(q, "kModuleId"));
                    if (module == null) return Envelope(action, false, Failed, "No such module");
                    module["SectionId"] = Int(q, "kSectionId");
                    module["SubSectionIds"] = q["strSubSectionIds"] ?? string.Empty;
                    return Envelope(action, true);

                case "WatchList": return Envelope(action, new JArray(WatchList(q["strUserGuid"])));
                case "AddToWatchList":
                    var list = WatchList(q["strUserGuid"]);
                    if (list.Any(e => SameEntry(e, q))) return Envelope(action, false);
                    list.Add(new JObject { ["LogType"] = q["eStoryLogType"], ["Id"] = Int(q, "kStoryId") });
                    return Envelope(action, true);
                case "RemoveFromWatchList":
                    return Envelope(action, WatchList(q["strUserGuid"]).RemoveAll(e => SameEntry(e, q)));
                case "PrintStoryView":
                    _storyViews.Add(new JObject { ["UserGuid"] = q["strUserGuid"], ["LogType"] = q["eStoryLogType"], ["StoryId"] = Int(q, "kStoryId"), ["IssueId"] = Int(q, "kIssueId") });
                    return Envelope(action, _storyViews.Count.ToString());

                case "EPaperEditions": return Envelope(action, List("editions"));
                case "EPaperIssues":
                    int edition = Int(q, "kEditionId");
                    return Envelope(action, new JArray(Items("issues").Where(i => (int)i["EditionId"] == edition).OrderByDescending(i => (DateTime)i["PubDate"]).Select(WithSupplements)));
                case "EPaperIssue":
                    var issue = Find("issues", Int(q, "kIssueId"));
                    return issue == null ? Envelope(action, null, Failed, "No such issue") : Envelope(action, WithSupplements(issue));
                case "EPaperIssueAccess":
                    var access = Find("issues", Int(q, "kIssueId"));
                    return Envelope(action, access != null && (bool?)access["HasAccess"] == true);
                case "EPaperIssueThumb":
                case "EPaperSupplementThumb":
                case "SupplementThumb":
                    return Bytes(File.ReadAllBytes(Path.Combine(_dataFolder, "thumb.png")), "image/png");
                case "EPaperPages": return Envelope(action, new JArray(ChangedPages(Int(q, "kIssueId"), q["strPageIdVersionList"])));
                case "EPaperPageImage":
                    var page = Find("pages", Int(q, "kPageId"));
                    if (page == null) return new Answer { Status = 404 };
                    return q["nImageType"] == PdfImageType
                        ? Bytes(File.ReadAllBytes(Path.Combine(_dataFolder, (string)page["File"])), "application/pdf")
                        : Bytes(File.ReadAllBytes(Path.Combine(_dataFolder, "thumb.png")), "image/png");
                case "SupplementPdf":
                case "EPaperSupplementPage":
                    var supplement = Find("supplements", Int(q, "kSupplementId"));
                    return supplement == null ? new Answer { Status = 404 }
                        : Bytes(File.ReadAllBytes(Path.Combine(_dataFolder, (string)supplement["File"])), "application/pdf");

                case "BackupPurchasedIssues":
                    _purchases[q["strGoogleAccount"] ?? string.Empty] = q["strPurchases"] ?? string.Empty;
                    return Envelope(action, true);
                case "RestorePurchasedIssues":
                    return Envelope(action, _purchases.TryGetValue(q["strGoogleAccount"] ?? string.Empty, out var purchases) ? purchases : string.Empty);
            }
            return null;
        }

        static bool SameEntry(JObject entry, NameValueCollection q) =>
            (string)entry["LogType"] == q["eStoryLogType"] && (int)entry["Id"] == Int(q, "kStoryId");

        List<JObject> WatchList(string user)
        {
            user = user ?? string.Empty;
            List<JObject> list;
            if (!_watchLists.TryGetValue(user, out list)) _watchLists[user] = list = new List<JObject>();
            return list;
        }

        /// <summary>Localities, sections or topics, each with Checked = the logged-in user's choice.</summary>
        JArray Personalized(string name, string choiceKey, HttpListenerRequest request)
        {
            JObject choice;
            var chosen = _personalization.TryGetValue(User(request) ?? string.Empty, out choice)
                ? ((string)choice[choiceKey] ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToHashSet()
                : new HashSet<string>();
            return new JArray(Items(name).Select(i => { var item = (JObject)i.DeepClone(); item["Checked"] = chosen.Contains(((int)i["Id"]).ToString()); return item; }));
        }

        /// <summary>An issue as the controller sends it: with its supplements (their files stay on the server).</summary>
        JObject WithSupplements(JObject issue)
        {
            var answer = (JObject)issue.DeepClone();
            answer["Supplements"] = new JArray(Items("supplements").Where(s => (int)s["IssueId"] == (int)issue["Id"])
                .Select(s => { var supplement = (JObject)s.DeepClone(); supplement.Remove("File"); return supplement; }));
            return answer;
        }

        /// <summary>The pages of an issue that the app lacks: those whose "id:version" is not in its list.</summary>
        IEnumerable<JObject> ChangedPages(int issueId, string pageIdVersionList)
        {
            var known = (pageIdVersionList ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToHashSet();
            return Items("pages").Where(p => (int)p["IssueId"] == issueId && !known.Contains((int)p["Id"] + ":" + (int)p["Version"]))
                .OrderBy(p => (int)p["PageNo"])
                .Select(p => { var page = (JObject)p.DeepClone(); page.Remove("File"); return page; });
        }

        /// <summary>A new token set for a refresh token handed out before.</summary>
        Answer Token(NameValueCollection q)
        {
            string user;
            if (q["grant_type"] != "refresh_token" || !_refreshTokens.TryGetValue(q["refresh_token"] ?? string.Empty, out user))
                return Json(new JObject { ["error"] = "invalid_grant" });
            _refreshTokens.Remove(q["refresh_token"]);
            return Json(Tokens(user));
        }

        JObject Tokens(string user)
        {
            string access = Guid.NewGuid().ToString("N"), refresh = Guid.NewGuid().ToString("N"), session = Guid.NewGuid().ToString();
            _accessTokens[access] = user;
            _refreshTokens[refresh] = user;
            _sessions.Add(session);
            return new JObject { ["access_token"] = access, ["expires_in"] = "3600", ["refresh_token"] = refresh, ["session_guid"] = session };
        }
        #endregion

        #region SSO
        Answer Sso(string page, NameValueCollection q, HttpListenerRequest request)
        {
            switch (page)
            {
                case "login":
                    var retransfer = q["retransferUrl"] ?? string.Empty;
                    if (request.HttpMethod != "POST")
                        return Answer.Text(LoginPage(retransfer, null), "text/html; charset=utf-8");
                    var account = Items("users").FirstOrDefault(u => (string)u["UserName"] == q["username"] && (string)u["Password"] == q["password"]);
                    if (account == null)
                        return Answer.Text(LoginPage(retransfer, "Wrong user name or password."), "text/html; charset=utf-8");
                    var tokens = Tokens((string)account["UserName"]);
                    var answer = new Answer { Status = 302, Location = retransfer.Length > 0 ? retransfer : SsoUrl + "/retransfer", Type = "text/html" };
                    answer.Cookies.Add(new Cookie("wcms_sso_access_token", (string)tokens["access_token"], "/"));
                    answer.Cookies.Add(new Cookie("wcms_sso_expires_in", (string)tokens["expires_in"], "/"));
                    answer.Cookies.Add(new Cookie("wcms_sso_refresh_token", (string)tokens["refresh_token"], "/"));
                    answer.Cookies.Add(new Cookie("wcms_sso_session_guid", (string)tokens["session_guid"], "/"));
                    return answer;
                case "retransfer":
                    return Answer.Text("<!DOCTYPE html><html><body><p>Logged in.</p></body></html>", "text/html; charset=utf-8");
                case "userinfo":
                    var user = User(request);
                    if (user == null) return new Answer { Status = 401 };
                    var info = Items("users").First(u => (string)u["UserName"] == user);
                    return Json(new JObject
                    {
                        ["sub"] = info["Guid"],
                        ["preferred_username"] = info["UserName"],
                        ["given_name"] = info["FirstName"],
                        ["family_name"] = info["LastName"],
                    });
            }
            return new Answer { Status = 404 };
        }

        static string LoginPage(string retransfer, string error) =>
            "<!DOCTYPE html><html><body><h1>Login</h1>" + (error != null ? "<p class=\"error\">" + WebUtility.HtmlEncode(error) + "</p>" : string.Empty)
            + "<form method=\"post\" action=\"login?retransferUrl=" + Uri.EscapeDataString(retransfer) + "\">"
            + "<input name=\"username\"/><input name=\"password\" type=\"password\"/><button type=\"submit\">Login</button></form></body></html>";
        #endregion

        #region Portal
        Answer Portal(string[] path, HttpListenerRequest request)
        {
            var page = path.Length > 0 ? path[0] : string.Empty;
            var token = request.Cookies["wcms_sso_access_token"]?.Value;
            string user;
            if (token == null || !_accessTokens.TryGetValue(token, out user)) user = null;

            IEnumerable<JObject> stories;
            string title;
            switch (page)
            {
                case "mytopics":
                    title = "My Topics";
                    JObject choice;
                    var sections = user != null && _personalization.TryGetValue(user, out choice)
                        ? ((string)choice["strSectionIds"] ?? string.Empty).Split(',').ToHashSet() : null;
                    stories = Items("stories").Where(s => sections == null || sections.Contains(((int)s["TopicId"]).ToString()));
                    break;
                case "moretopics":
                    title = "More Topics";
                    stories = Items("stories");
                    break;
                case "watchlist":
                    title = "Watchlist";
                    var guid = user != null ? (string)Items("users").First(u => (string)u["UserName"] == user)["Guid"] : null;
                    var ids = guid != null ? WatchList(guid).Select(e => (int)e["Id"]).ToHashSet() : new HashSet<int>();
                    stories = Items("stories").Where(s => ids.Contains((int)s["Id"]));
                    break;
                case "story":
                    var story = Items("stories").FirstOrDefault(s => path.Length > 1 && (string)s["Guid"] == path[1]);
                    if (story == null) return new Answer { Status = 404 };
                    return Answer.Text("<!DOCTYPE html><html><body><article class=\"story\"><h1>" + WebUtility.HtmlEncode((string)story["Heading"])
                        + "</h1><p>" + WebUtility.HtmlEncode((string)story["Teaser"]) + "</p><p>" + WebUtility.HtmlEncode((string)story["Text"])
                        + "</p></article></body></html>", "text/html; charset=utf-8");
                case "logout":
                    if (token != null) _accessTokens.Remove(token);
                    return Answer.Text("<!DOCTYPE html><html><body><p>Logged out.</p></body></html>", "text/html; charset=utf-8");
                case "imprint":
                case "privacy":
                    return Answer.Text("<!DOCTYPE html><html><body><h1>" + page + "</h1></body></html>", "text/html; charset=utf-8");
                default:
                    return new Answer { Status = 404 };
            }
            var html = new StringBuilder("<!DOCTYPE html><html><body><h1>" + title + "</h1>");
            html.Append(user != null ? "<p class=\"user\">" + WebUtility.HtmlEncode(user) + "</p>" : "<p class=\"user\">not logged in</p>");
            html.Append("<ul>");
            foreach (var s in stories.OrderByDescending(s => (DateTime)s["PubDate"]))
                html.Append("<li><a href=\"" + PortalUrl + "/story/" + (string)s["Guid"] + "\">" + WebUtility.HtmlEncode((string)s["Heading"]) + "</a></li>");
            html.Append("</ul></body></html>");
            return Answer.Text(html.ToString(), "text/html; charset=utf-8");
        }
        #endregion

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
