/*
 * Answers the app's rating prompt twice, first with the negative button and then with the positive
 * one, and checks the intents the head sent out.
 */
using System.Linq;
using Android.App;
using Syrovex.NewsApp.Interop;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class AppRatingTests
    {
        /// <summary>
        /// The rating request asks first; "rate" opens this app's page in the store, "not now" opens nothing.
        /// </summary>
        [Fact]
        public void RateOpensThisAppsStorePageAndNotNowNothing()
        {
            DroidHost.Start();
            IAppRating oAppRating = Microsoft.Maui.Controls.DependencyService.Get<IAppRating>();
            string strStorePage = "market://details?id=" + Application.PackageNameValue;

            // -2 is Android's negative button, so no store intent may be sent.
            oAppRating.RequestAppRating();
            ((AlertDialog)Dialog.Showing.Last()).Click(-2);
            Assert.DoesNotContain(ActivityHost.ExternalIntents, o => o.Data?.ToString() == strStorePage);

            // -1 is the positive button, which must send a view intent for the store page.
            oAppRating.RequestAppRating();
            ((AlertDialog)Dialog.Showing.Last()).Click(-1);
            Assert.Contains(ActivityHost.ExternalIntents, o => o.Action == Android.Content.Intent.ActionView && o.Data?.ToString() == strStorePage);
        }
    }
}
