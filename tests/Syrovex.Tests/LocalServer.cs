/*
 * Serves HTTP on a free loopback port for the tests. It answers each request with the status and
 * bytes that the handler given to the constructor returns, and queues the method, the path with
 * its query, the Authorization header and the body so tests can assert on them afterwards.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Syrovex.Tests
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 for the tests; the handler answers each request
    /// (status, body) and every request is recorded with its body.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener m_oListener = new HttpListener();
        private readonly Func<HttpListenerRequest, string, (int, byte[])> m_fnHandler;

        public LocalServer(Func<HttpListenerRequest, string, (int, byte[])> fnHandler)
        {
            m_fnHandler = fnHandler;
            // Binding to port 0 lets the system choose a free port; the probe is stopped so that
            // HttpListener can take the same port.
            TcpListener oProbe = new TcpListener(IPAddress.Loopback, 0);
            oProbe.Start();
            int nPort = ((IPEndPoint)oProbe.LocalEndpoint).Port;
            oProbe.Stop();
            BaseUrl = $"http://127.0.0.1:{nPort}/";
            m_oListener.Prefixes.Add(BaseUrl);
            m_oListener.Start();
            Task.Run(Serve);
        }

        public string BaseUrl { get; }

        /// <summary>
        /// The queue is concurrent because the serving task adds to it while tests read it; entries
        /// keep the order in which requests arrived.
        /// </summary>
        public ConcurrentQueue<(string Method, string PathAndQuery, string Authorization, string Body)> Requests { get; } = new();

        public static (int, byte[]) Text(string strBody, int nStatus = 200) => (nStatus, Encoding.UTF8.GetBytes(strBody));

        private async Task Serve()
        {
            while (m_oListener.IsListening)
            {
                HttpListenerContext oContext;
                try
                {
                    // Once Dispose closes the listener, this wait fails and the loop returns.
                    oContext = await m_oListener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                // The body is read before the handler runs, and requests are handled one after
                // another, so a handler that blocks holds back every later request.
                string strBody = new StreamReader(oContext.Request.InputStream).ReadToEnd();
                Requests.Enqueue((oContext.Request.HttpMethod, oContext.Request.Url.PathAndQuery, oContext.Request.Headers["Authorization"], strBody));
                (int nStatus, byte[] arrBody) = m_fnHandler(oContext.Request, strBody);
                oContext.Response.StatusCode = nStatus;
                oContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
                // Closing the response sends it to the client.
                oContext.Response.Close();
            }
        }

        public void Dispose() => m_oListener.Close();
    }
}
