using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Hosting;
using Syrovex.NewsApp;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.Tests
{
    /// <summary>
    /// The app's services as MauiProgram registers them (MauiProgram itself builds in the Android
    /// head): the app class, the services, the presenter and the view models of the screens the
    /// tests open.
    /// </summary>
    public static class ScreensHost
    {
        public static MauiApp Build()
        {
            MauiAppBuilder oBuilder = MauiApp.CreateBuilder(true);
            oBuilder.UseMauiApp<CNewsApp>();
            oBuilder.Services.AddSingleton<IConfiguration, CConfiguration>();
            oBuilder.Services.AddSingleton<IDataService, CDataService>();
            oBuilder.Services.AddSingleton<IRestService, CRestService>();
            oBuilder.Services.AddSingleton<ILoginService, CLoginProxyService>();
            oBuilder.Services.AddSingleton<IMessageBus, CMessageBus>();
            oBuilder.Services.AddSingleton<IRequestService, CRequestService>();
            oBuilder.Services.AddSingleton<IAnalyticsService, CAnalyticsService>();
            oBuilder.Services.AddSingleton<IEPaperDownloader, CEPaperDownloader>();
            oBuilder.RegisterViewModel<CEPaperIssueViewModel>()
                .RegisterViewModel<CWebLiveNewsViewModel>()
                .RegisterViewModel<CSettingsViewModel>()
                .RegisterPresenter(new MvvmMauiPresenter());
            // What the Android host sets up before the app: the dispatcher and the named font sizes.
            AndroidDispatcherProvider.EnsureCurrent();
            if (DependencyService.Get<IFontNamedSizeService>() == null)
                DependencyService.RegisterSingleton<IFontNamedSizeService>(new CNamedSizes());
            MauiApp oApp = oBuilder.Build();
            ServiceHelper.Initialize(oApp.Services);
            return oApp;
        }

        /// <summary>
        /// Font sizes by name, which Android's platform service gives the app (values in sp).
        /// </summary>
        private class CNamedSizes : IFontNamedSizeService
        {
            public double GetNamedSize(NamedSize eSize, System.Type tTargetElement, bool bUseOldSizes) => eSize switch
            {
                NamedSize.Micro => 10,
                NamedSize.Small => 14,
                NamedSize.Medium => 17,
                NamedSize.Large => 22,
                NamedSize.Caption => 12,
                NamedSize.Title => 24,
                NamedSize.Header => 96,
                _ => 14
            };
        }
    }
}
