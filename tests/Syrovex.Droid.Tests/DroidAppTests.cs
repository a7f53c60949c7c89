/*
 * Starts the Android head and checks that what its application registers resolves to the head's
 * own classes, through both MAUI's service provider and DependencyService, and that the SQLite
 * file exists where the platform puts it. The assembly attribute turns off parallel test runs, so
 * these checks never overlap another test's start of the head.
 */
using System;
using System.IO;
using Android.App;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp;
using Syrovex.NewsApp.Droid.Interop;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Syrovex.Droid.Tests
{
    public class DroidAppTests
    {
        /// <summary>
        /// Android starts the [Application] class: MainApplication.OnCreate builds the MAUI app through MauiProgram with the
        /// head's handlers, effects and platform classes.
        /// </summary>
        [Fact]
        public void MainApplicationBuildsTheAppAndEveryRegisteredInterfaceResolves()
        {
            DroidHost.Start();
            MauiApplication oApp = DroidHost.App;

            // The application Android starts is MainApplication, and the MAUI application it holds
            // is CNewsApp.
            Assert.IsType<MainApplication>(oApp);
            Assert.IsType<CNewsApp>(oApp.Application);
            // GetRequiredService throws when an interface is not registered, so each line also
            // proves the registration.
            Assert.IsType<CConfiguration>(oApp.Services.GetRequiredService<IConfiguration>());
            Assert.IsType<CDataService>(oApp.Services.GetRequiredService<IDataService>());
            Assert.IsType<CRestService>(oApp.Services.GetRequiredService<IRestService>());
            Assert.IsType<CLoginProxyService>(oApp.Services.GetRequiredService<ILoginService>());
            Assert.IsType<CMessageBus>(oApp.Services.GetRequiredService<IMessageBus>());
            Assert.IsType<CRequestService>(oApp.Services.GetRequiredService<IRequestService>());
            Assert.IsType<CAnalyticsService>(oApp.Services.GetRequiredService<IAnalyticsService>());
            Assert.IsType<CEPaperDownloader>(oApp.Services.GetRequiredService<IEPaperDownloader>());
            // The settings view model only needs to resolve; its type is not checked.
            Assert.NotNull(oApp.Services.GetRequiredService<Syrovex.NewsApp.ViewModel.CSettingsViewModel>());
            // The views MainApplication maps to the head's handlers and renderers resolve through MAUI's handler factory.
            Assert.Equal(typeof(Syrovex.NewsApp.Droid.Controls.ColoredSwitchRenderer), oApp.Services.GetRequiredService<IMauiHandlersFactory>().GetHandlerType(typeof(Switch)));

            // These platform classes come from DependencyService instead of the service provider.
            Assert.IsType<CAppRatingTool>(DependencyService.Get<IAppRating>());
            Assert.IsType<CAppVersionTool>(DependencyService.Get<IAppVersion>());
            Assert.IsType<CCookieTool>(DependencyService.Get<ICookieTool>());
            Assert.IsType<CHtmlToolDroid>(DependencyService.Get<IHtmlTool>());
            Assert.IsType<CMailSenderDroid>(DependencyService.Get<IMailSender>());
            Assert.IsType<CMediaTool>(DependencyService.Get<IMediaTool>());
            Assert.IsType<CNotification>(DependencyService.Get<INotification>());
            Assert.IsType<CSubscription>(DependencyService.Get<ISubscription>());
            Assert.IsType<System_Android>(DependencyService.Get<ISystem>());
            Assert.IsType<CTextToSpeech>(DependencyService.Get<ITextToSpeech>());
            Assert.IsType<CTrackingPermission>(DependencyService.Get<ITrackingPermission>());
            Assert.IsType<COSSettings>(DependencyService.Get<IOSSettings>());
            // SQLite_Android is the platform's ISQLite, whose path the file check below uses.
            Assert.IsType<SQLite_Android>(DependencyService.Get<ISQLite>());

            // The data service keeps its rows where the platform's ISQLite puts them.
            Assert.True(File.Exists(DependencyService.Get<ISQLite>().GetSQLiteFullPathName()));
        }
    }
}
