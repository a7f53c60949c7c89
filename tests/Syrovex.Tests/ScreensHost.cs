using System;
using System.IO;
using System.Xml.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using Syrovex.NewsApp;

namespace Syrovex.Tests
{
    /// <summary>
    /// The app as the Android head builds it (MainApplication: MauiProgram.CreateMauiApp with its
    /// services, view models, presenter and platform classes), with the tests' database.
    /// </summary>
    public static class ScreensHost
    {
        public static MauiApp Build()
        {
            // What the Android host sets up before the app: the package name of the head's
            // manifest (the app's configuration is chosen by it), the dispatcher and the main looper.
            string strManifest = Path.Combine(AppContext.BaseDirectory, "Resources", "AndroidManifest.xml");
            Android.App.Application.PackageNameValue = (string)XDocument.Load(strManifest).Root.Attribute("package");
            AndroidDispatcherProvider.EnsureCurrent();
            // The test's thread is the app's main thread, whose queue runs while a test waits.
            Android.OS.Looper.PrepareMainLooper();
            MauiApp oApp = MauiProgram.CreateMauiApp(null, null);
            // The platform's database (one file in the personal folder) gives way to a fresh one per data service.
            TestDatabase.Register();
            return oApp;
        }
    }
}
