// LoginService: signing in to a blog that asks for user and password (Basic authentication).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Droid.Tests
{
    public sealed class LoginServiceTests : IDisposable
    {
        /// <summary>
        /// Plays the blog on loopback; its background loop answers each request according to the
        /// Authorization header.
        /// </summary>
        readonly HttpListener _blog = new HttpListener();
        readonly string _url;
        readonly ILoginPresenter _presenter;

        /// <summary>A blog that answers its login page unless the request carries anna's credentials.</summary>
        public LoginServiceTests()
        {
            // Binding port 0 lets the system pick a free port; the probe is stopped again so that
            // the HttpListener can take that port through its prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _blog.Prefixes.Add(_url);
            _blog.Start();
            // Answers requests one after another for as long as the listener listens; Dispose
            // closes it.
            Task.Run(async () =>
            {
                while (_blog.IsListening)
                {
                    var context = await _blog.GetContextAsync();
                    // The header must equal "BASIC " plus the Base64 of "anna:secret" exactly; any
                    // other value, or no header, counts as not signed in.
                    var signedIn = context.Request.Headers["Authorization"] == "BASIC " + Convert.ToBase64String(Encoding.UTF8.GetBytes("anna:secret"));
                    if (signedIn)
                    {
                        // Only a signed-in answer sets the wordpress_logged_in cookie, whose name
                        // the test later expects in the cookie service.
                        context.Response.Headers.Add("Set-Cookie", "wordpress_logged_in=anna-session; path=/");
                    }
                    // A signed-in request gets a JSON settings body; any other request gets an
                    // HTML page with a credentials form.
                    var body = Encoding.UTF8.GetBytes(signedIn ? "{\"settings\":{}}" : "<!DOCTYPE html><form>credentials</form>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            // Cleared so that the null check after the failed login depends on this test alone.
            App.userLogin = null;
            // A presenter of its own, so that the apps of earlier tests do not answer its requests.
            _presenter = DependencyService.Get<ILoginPresenter>();
            DependencyService.RegisterSingleton<ILoginPresenter>(new LoginPresenter());
        }

        public void Dispose()
        {
            // Closing the listener ends the answer loop. The cookie and credentials that a
            // successful login stored are cleared, and the presenter saved by the constructor is
            // registered again.
            _blog.Close();
            var cookies = DependencyService.Get<ICookiesService>();
            cookies.CookieName = cookies.CookieValues = null;
            App.userLogin = App.userPassword = null;
            DependencyService.RegisterSingleton(_presenter);
        }

        [Fact]
        public async Task Right_credentials_sign_in_and_bring_back_the_main_page_wrong_ones_throw()
        {
            var mainPageShown = false;
            // Subscribes on the fresh presenter registered in the constructor.
            DependencyService.Get<ILoginPresenter>().OnShowMainPageRequested += (s, e) => mainPageShown = true;
            var login = DependencyService.Get<ILoginService>();

            // A wrong password gets the form page; Login is expected to throw and to leave no user
            // stored.
            await Assert.ThrowsAnyAsync<Exception>(() => login.Login("anna", "wrong", _url));
            Assert.Null(App.userLogin);

            await login.Login("anna", "secret", _url);
            // Runs the main looper until it is idle, within the given times, so that work posted
            // to the main thread has run before the checks.
            Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(20), TimeSpan.FromSeconds(2));
            Assert.Equal("anna", App.userLogin);
            Assert.Equal("wordpress_logged_in", DependencyService.Get<ICookiesService>().CookieName);
            Assert.True(mainPageShown);
        }
    }
}
