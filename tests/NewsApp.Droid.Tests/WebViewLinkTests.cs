// PageFinishedWebViewClient: where a link tapped in the app's web views goes.
using System.Linq;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Droid.Tests
{
    public class WebViewLinkTests
    {
        /// <summary>
        /// Each case pairs a link scheme with the Intent action expected outside the app; null
        /// marks a web page that must load inside the app instead.
        /// </summary>
        [Theory]
        [InlineData("tel:+4930123456", Intent.ActionDial)]
        [InlineData("mailto:redaktion@news.example", Intent.ActionSend)]
        [InlineData("market://details?id=example.news.droid", Intent.ActionView)]
        [InlineData("https://news.example/impressum", null)]
        public void A_link_goes_to_the_app_that_handles_it_and_web_pages_stay_in_the_app(string url, string externalAction)
        {
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            var client = new PageFinishedWebViewClient();
            string loadedInApp = null;
            // UrlLoadingStarted reports the url only when the link is loaded in the app, so
            // loadedInApp stays null for links handed to other apps.
            client.UrlLoadingStarted += u => loadedInApp = u;
            // ExternalIntents is counted first so that only intents started by this link are
            // checked; SingleOrDefault fails if one link starts two.
            var before = ActivityHost.ExternalIntents.Count;

            // True in every case here, so the WebView never navigates on its own.
            Assert.True(client.ShouldOverrideUrlLoading(null, url));

            var started = ActivityHost.ExternalIntents.Skip(before).SingleOrDefault();
            Assert.Equal(externalAction, started?.Action);
            // Exactly one outcome is expected: tel: gives ActionDial and no in-app load, while the
            // https link gives no intent and loads its own url.
            Assert.Equal(externalAction == null ? url : null, loadedInApp);
        }

        [Fact]
        public void A_logged_in_users_login_answers_the_auth_request_of_the_blogs_server_only()
        {
            // Config.Url and the login are static app state shared with other tests, so they are
            // set here and put back in finally.
            var url = App.Config.Url;
            App.Config.Url = "https://blog.example/";
            App.userLogin = "anna";
            App.userPassword = "secret";
            try
            {
                var client = new PageFinishedWebViewClient();
                var blog = new Android.Webkit.HttpAuthHandler();
                var other = new Android.Webkit.HttpAuthHandler();

                // blog.example matches Config.Url's host and gets the login; comments.example does
                // not and is cancelled, though both ask for the same realm.
                client.OnReceivedHttpAuthRequest(null, blog, "blog.example", "blog");
                client.OnReceivedHttpAuthRequest(null, other, "comments.example", "blog");

                Assert.Equal(("anna", "secret"), (blog.ProceededUser, blog.ProceededPassword));
                Assert.True(other.Cancelled);
                Assert.Null(other.ProceededUser);
            }
            finally
            {
                App.userLogin = App.userPassword = null;
                App.Config.Url = url;
            }
        }
    }
}
