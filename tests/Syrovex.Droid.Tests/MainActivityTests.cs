using System;
using System.Linq;
using Android.App;
using Android.Content;
using Microsoft.Extensions.DependencyInjection;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Services;
using Syrovex.Tests;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class MainActivityTests
    {
        /// <summary>
        /// The launcher activity shows the app's root page and hands back to it: on the first screen Back moves the app
        /// to the background instead of closing it.
        /// </summary>
        [Fact]
        public void MainActivityShowsTheRootPageAndBackOnTheFirstScreenMovesTheAppToTheBackground()
        {
            DroidHost.Start();
            using LocalServer oServer = new LocalServer((_, _) => LocalServer.Text("", 404));
            ((CInfrastructure)DroidHost.App.Services.GetRequiredService<IConfiguration>().Infrastructure).ControllerUrl = oServer.BaseUrl + "controller";

            MainActivity oActivity = (MainActivity)ActivityHost.Launch(typeof(MainActivity), new Intent(Intent.ActionMain));

            Assert.True(DroidHost.RunUntil(() => CNewsApp.RootPage?.IsLoaded == true || CNewsApp.RootPage?.Window != null));
            Assert.Equal((int)(oActivity.Resources.DisplayMetrics.WidthPixels / oActivity.Resources.DisplayMetrics.Density), CNewsApp.ScreenWidth);
            Assert.True(oActivity.HasWindowFocus);

            oActivity.OnBackPressed();

            Assert.True(DroidHost.RunUntil(() => !oActivity.HasWindowFocus));
            Assert.Contains(oActivity, ActivityHost.Activities);
            ActivityHost.Finish(oActivity);
        }
    }
}
