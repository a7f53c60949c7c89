using System;
using System.IO;
using Android.App;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Xunit;

namespace Syrovex.Droid.Tests
{
    /// <summary>
    /// Starts the Syrovex head once per test run as Android does (the [Application] class of its assembly), with the app's
    /// package name (from its manifest) and files (HOME = the personal folder) in a fresh temporary folder.
    /// </summary>
    public static class DroidHost
    {
        private static readonly object s_oLock = new object();

        public static MauiApplication App { get; private set; }

        /// <summary>
        /// Runs the main queue until the condition holds (the app may keep posting, e.g. running animations).
        /// </summary>
        public static bool RunUntil(Func<bool> fnCondition, double dblTimeoutSeconds = 10)
        {
            DateTime dtEnd = DateTime.UtcNow.AddSeconds(dblTimeoutSeconds);
            while (!fnCondition())
            {
                if (DateTime.UtcNow > dtEnd)
                    return false;
                Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(20), TimeSpan.FromMilliseconds(100));
            }
            return true;
        }

        /// <summary>
        /// Starts the servers' stand-in on a data folder (default: the tests' own) and points the app's controller, SSO
        /// and portal addresses at it.
        /// </summary>
        public static SyrovexServer.Server StartServer(string strDataFolder = null)
        {
            SyrovexServer.Server oServer = SyrovexServer.Server.Start(strDataFolder ?? Path.Combine(AppContext.BaseDirectory, "data"));
            CInfrastructure oInfrastructure = (CInfrastructure)App.Services.GetRequiredService<IConfiguration>().Infrastructure;
            oInfrastructure.ControllerUrl = oServer.ControllerUrl;
            oInfrastructure.SsoUrl = oServer.SsoUrl;
            oInfrastructure.MyTopicsUrl = oServer.PortalUrl + "/mytopics";
            oInfrastructure.MoreTopicsUrl = oServer.PortalUrl + "/moretopics";
            oInfrastructure.WatchlistUrl = oServer.PortalUrl + "/watchlist";
            return oServer;
        }

        /// <summary>
        /// The app's data as on a fresh install: nobody logged in, no settings (the tutorial not yet shown), the running
        /// server's configuration (the app loads it at its start, which is once per run here).
        /// </summary>
        public static IDataService FreshInstall()
        {
            IDataService oData = App.Services.GetRequiredService<IDataService>();
            oData.DeleteAll<CNewsAppConfiguration>();
            CNewsApp.LoadServerConfiguration();
            oData.DeleteAll<CLogin>();
            oData.DeleteAll<CSettings>();
            return oData;
        }

        /// <summary>
        /// Runs the action on the main queue, as the app's own work runs, and waits for it.
        /// </summary>
        public static void OnMain(Action fnAction)
        {
            bool bDone = false;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => { fnAction(); bDone = true; });
            Assert.True(RunUntil(() => bDone));
        }

        /// <summary>
        /// A user's tap on a shown text comes on the main queue (the tapped view's awaits continue there).
        /// </summary>
        public static void Tap(Activity oActivity, string strText)
        {
            bool bTapped = false;
            OnMain(() => bTapped = AndroidHost.MauiPageTree.Tap(oActivity, strText));
            Assert.True(bTapped, $"no \"{strText}\" shown");
        }

        public static void Start()
        {
            lock (s_oLock)
            {
                if (App != null)
                    return;
                string strRoot = Path.Combine(Path.GetTempPath(), "syrovex-droid-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(strRoot);
                Environment.SetEnvironmentVariable("HOME", strRoot);
                // Off a device the personal folder (the database's) is the working folder, as start-syrovex.sh makes it.
                Directory.SetCurrentDirectory(strRoot);
                Application.DataRoot = Path.Combine(strRoot, "data");
                // The package name comes from the head's manifest, as the launcher reads it.
                string strManifest = Path.Combine(AppContext.BaseDirectory, "Resources", "AndroidManifest.xml");
                Application.PackageNameValue = (string)System.Xml.Linq.XDocument.Load(strManifest).Root.Attribute("package");
                App = (MauiApplication)ActivityHost.CreateApplication(typeof(Syrovex.NewsApp.MainApplication).Assembly);
            }
        }
    }
}
