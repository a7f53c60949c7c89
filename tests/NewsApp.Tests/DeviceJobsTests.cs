/*
 * Starts the app through ScreensHost and checks three jobs that reach the device. Sharing an
 * article must send an ActionSend intent. The car finder must put a marker at the position given
 * in ANDROID_LOCATION. Push registration must reach the backend's data file and be updated when a
 * category is switched off. Find<T> locates a Forms element in the page's logical tree so that
 * Platform.CreateRenderer builds the head's native view for it. ScreensHost.Until waits for the
 * asynchronous steps, and each host is disposed by its using block.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace NewsApp.Tests
{
    /// <summary>
    /// What the app asks of the device, from MainActivity's start: sharing an article, the car finder's
    /// position, and the push registration (through the head's own renderers and services).
    /// </summary>
    public class DeviceJobsTests
    {
        /// <summary>
        /// Depth-first: the element itself is checked before its children, the first match is
        /// returned, and the result is null when none matches.
        /// </summary>
        static T Find<T>(Element element) where T : Element
        {
            if (element is T found)
                return found;
            return ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(e => e != null);
        }

        [Fact]
        public void SharingAnArticleStartsTheChosenAppWithItsTitleAndLink()
        {
            using (var host = new ScreensHost())
            {
                var article = host.OpenTeaserArticle("Home team wins the derby");
                // The article content arrives asynchronously, so the renderer is built only once
                // it is present.
                ScreensHost.Until(() => article.Content != null);

                var renderer = Platform.CreateRenderer(Find<ArticleView>(host.Page));
                // Clicks the share button in the renderer's native view.
                renderer.ViewGroup.FindViewById(NewsApp.Droid.Resource.Id.shareButton).PerformClick();
                // Picks the first entry of the "Share via" chooser dialog.
                Dialog.Showing.OfType<AlertDialog>().Single(d => d.Title == "Share via").Click(0);

                var sent = ActivityHost.ExternalIntents.Last();
                Assert.Equal(Intent.ActionSend, sent.Action);
                // The shared text is the title, a space, the backend base URL and "?p=103".
                Assert.Equal("Home team wins the derby " + host.Backend.BaseUrl + "?p=103", sent.GetStringExtra(Intent.ExtraText));
            }
        }

        [Fact]
        public void TheCarParksAtTheDevicePositionAndShowsOnTheMap()
        {
            // Set before the host starts and cleared in finally, so that later tests get no
            // position.
            Environment.SetEnvironmentVariable("ANDROID_LOCATION", "48.1374,11.5755");
            try
            {
                using (var host = new ScreensHost())
                {
                    host.Page.ViewModel.Menu.Items.Single(i => i.Title == "Car finder").OpenCommand.Execute(null);
                    var carFinder = host.Shown<CarFinderViewModel>();
                    var map = ((NewsApp.Droid.CarFinderMapRenderer)Platform.CreateRenderer(Find<CarFinderMap>(host.Page))).Control;
                    // The car can be parked only once a current location is known.
                    ScreensHost.Until(() => carFinder.CurrentLocation != null);

                    // The first execution parks the car; the marker is then found by its car icon
                    // resource.
                    carFinder.AddRemoveCarCommand.Execute(null);

                    var car = map.Map.Markers.Single(m => m.Icon.Source == "resource:" + NewsApp.Droid.Resource.Drawable.icon_car_marker);
                    Assert.Equal((48.1374, 11.5755), (car.Position.Latitude, car.Position.Longitude));
                    // The parked position is kept in the process's settings: no car is left for later tests.
                    carFinder.AddRemoveCarCommand.Execute(null);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANDROID_LOCATION", null);
            }
        }

        [Fact]
        public void TheAppRegistersItsTokenAtStartAndAgainWhenACategoryIsSwitchedOff()
        {
            using (var host = new ScreensHost())
            {
                JObject device = null;
                // The backend keeps the registrations in its data file, one per device.
                Func<JObject> registered = () =>
                {
                    // Reads the single registered device, or null; IO and JSON errors also give
                    // null, so that the wait continues while the file is being written.
                    try { return (JObject)((JArray)JObject.Parse(File.ReadAllText(host.DataFile))["devices"])?.SingleOrDefault(); }
                    catch (Exception e) when (e is IOException || e is Newtonsoft.Json.JsonException) { return null; }
                };
                ScreensHost.Until(() => (device = registered()) != null);
                Assert.False(string.IsNullOrEmpty(PushManager.DeviceToken));
                // The stored id is the head's MD5 hash of the device token, not the token itself.
                Assert.Equal(NewsApp.Droid.PlatformSpecificPush.CalculateMD5Hash(PushManager.DeviceToken), (string)device["id"]);

                DependencyService.RegisterSingleton<IPlatformSpecificPush>(new NewsApp.Droid.PlatformSpecificPush());
                host.Page.ViewModel.Menu.Items.Single(i => i.Title == "Push notifications").OpenCommand.Execute(null);
                var pushCenter = host.Shown<PushCenterInformationViewModel>();
                // Switching off category 2 is expected to register the device again with new
                // active and deactive lists.
                pushCenter.CategorySubscriptionChangedCommand.Execute(new PushSubscriptionChangedEventArgs { CategoryId = 2, IsSubscribed = false });

                // Waits until the deactive list is exactly "2".
                ScreensHost.Until(() => (device = registered())?["deactive"]?.ToObject<string[]>().SequenceEqual(new[] { "2" }) == true);
                // The remaining categories are sorted before the comparison, so their order in the
                // file does not matter.
                Assert.Equal(new[] { "1", "3", "4", "A" }, device["active"].ToObject<string[]>().OrderBy(c => c));
            }
        }
    }
}
