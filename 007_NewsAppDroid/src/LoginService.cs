using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using ModernHttpClient;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(LoginService))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Signs in to the blog: user and password go as Basic authentication (as CustomImageDownloader
    /// sends them), the single blog password as the password-protected login form. An answer that is
    /// still a login page throws; on success the credentials and the cookie the blog set are kept and
    /// the presenter brings the main page back.
    /// </summary>
    public class LoginService : ILoginService
    {
        public async Task Login(string email, string password, string baseURL)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, SettingsUrl(baseURL));
            request.Headers.Authorization = new AuthenticationHeaderValue("BASIC", Convert.ToBase64String(Encoding.UTF8.GetBytes(email + ":" + password)));
            await Send(request);
            App.userLogin = email;
            App.userPassword = password;
            ((LoginPresenter)DependencyService.Get<ILoginPresenter>()).LoginSucceeded();
        }

        /// <summary>
        /// MainActivity's sign-in with the stored account: "1" when the login store holds the
        /// credentials, so the cookie service may keep them too.
        /// </summary>
        public Task Login(string email, string password, string baseURL, string stored)
        {
            if (stored == "1")
            {
                var cookies = DependencyService.Get<ICookiesService>();
                cookies.HasPermissionToStoreLoginData = true;
                cookies.Login = email;
                cookies.Password = password;
            }
            return Login(email, password, baseURL);
        }

        public async Task Login(string password, string baseURL)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, baseURL.TrimEnd('/') + "/?password-protected=login")
            {
                Content = new FormUrlEncodedContent(new Dictionary<string, string> { { "password_protected_pwd", password }, { "password-protected", "login" } })
            };
            await Send(request);
            App.userPassword = password;
            ((LoginPresenter)DependencyService.Get<ILoginPresenter>()).LoginSucceeded();
        }

        static string SettingsUrl(string baseURL)
        {
            return baseURL + (baseURL.Contains("?") ? "&" : "?") + "ynaa=nh_settings&nh_prefix=nh";
        }

        /// <summary>
        /// Throws with the server's status when the blog refuses, or when its answer is a login page
        /// again; keeps the first cookie it sets in the cookie service.
        /// </summary>
        static async Task Send(HttpRequestMessage request)
        {
            var cookies = new CookieContainer();
            var handler = new NativeMessageHandler(false, false, new NativeCookieHandler()) { AllowAutoRedirect = true, CookieContainer = cookies };
            var response = await new HttpClient(handler).SendAsync(request);
            var body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode || (body.Contains("!DOCTYPE html") && (body.Contains("credentials") || body.Contains("password-protected=login"))))
            {
                throw new Exception("Login failed: " + (int)response.StatusCode);
            }
            var cookie = cookies.GetCookies(request.RequestUri).Cast<Cookie>().FirstOrDefault();
            if (cookie != null)
            {
                var cookiesService = DependencyService.Get<ICookiesService>();
                cookiesService.CookieName = cookie.Name;
                cookiesService.CookieValues = cookie.Value;
            }
        }
    }
}
