/*
 * Sends HTTP requests through ModernHttpClient's native message handler and returns the response
 * bodies as strings. The class is registered with the Xamarin.Forms DependencyService as the
 * IHttpClient implementation. Each call builds its own handler and HttpClient, and the body is
 * read whatever the status code is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using ModernHttpClient;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.NativeHttpClientWrapper))]
namespace NewsApp.Droid
{
    public class NativeHttpClientWrapper : IHttpClient
    {
        ICookiesService _cookiesService = DependencyService.Get<ICookiesService>();

        public NativeHttpClientWrapper()
        {
        }

        public async Task<string> Get(string url)
        {
            // Only GET attaches a native cookie handler; the POST methods build their handler
            // without one.
            var cookieHandler = new NativeCookieHandler();

            var handler = new NativeMessageHandler(false, false, cookieHandler);
            handler.AllowAutoRedirect = true;

            var httpClient = new HttpClient(handler);
            var response = await httpClient.GetAsync(url);
            return await response.Content.ReadAsStringAsync();
        }

        public async Task<string> Post(string url, Dictionary<string, string> dataDictionary)
        {
            var handler = new NativeMessageHandler();
            handler.AllowAutoRedirect = true;

            var httpClient = new HttpClient(handler);
            // A null dictionary sends nothing and returns the empty string, which callers cannot
            // tell apart from an empty response body.
            if (dataDictionary != null)
            {
                var postData = new FormUrlEncodedContent(dataDictionary);
                var response = await httpClient.PostAsync(url, postData);
                return await response.Content.ReadAsStringAsync();
            }

            return "";
        }

        public async Task<string> PostObject<T>(string url, T postObject)
        {
            var handler = new NativeMessageHandler();
            handler.AllowAutoRedirect = true;

            var httpClient = new HttpClient(handler);
            if (postObject != null)
            {
                // The object is serialized to JSON with Json.NET, encoded as UTF-8 and sent with
                // an application/json content type; a null object sends nothing and returns the
                // empty string.
                var postData = Newtonsoft.Json.JsonConvert.SerializeObject(postObject);
                byte[] postBuffer = Encoding.UTF8.GetBytes(postData);

                var additionalContent = new StreamContent(new MemoryStream(postBuffer));
                additionalContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                var response = await httpClient.PostAsync(url, additionalContent);
                return await response.Content.ReadAsStringAsync();
            }

            return "";
        }

        public void ClearCookies()
        {

        }
    }
}
