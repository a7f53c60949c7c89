// Stand-in for ModernHttpClient: NativeMessageHandler hands on to .NET's HttpClientHandler; NativeCookieHandler holds its cookies.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace ModernHttpClient
{
    public partial class NativeCookieHandler
    {
        internal readonly CookieContainer Container = new CookieContainer();
        public void SetCookies(IEnumerable<Cookie> cookies) { foreach (var c in cookies) Container.Add(c); }
        public List<Cookie> Cookies => Container.GetAllCookies().Cast<Cookie>().ToList();
    }

    public partial class NativeMessageHandler : HttpClientHandler
    {
        public NativeMessageHandler() { }

        /// <summary>
        /// Both flags are ignored in this stub; only the cookie handler's container is taken.
        /// </summary>
        public NativeMessageHandler(bool throwOnCaptiveNetwork, bool customSSLVerification, NativeCookieHandler cookieHandler = null)
        {
            if (cookieHandler != null) CookieContainer = cookieHandler.Container;
        }
    }
}
