/*
 * Builds the MAUI application through a single fluent chain on the builder. The chain registers
 * singleton services, view models, a presenter, caller-supplied handler and effect mappings,
 * DependencyService implementations, fonts, UI libraries, and Firebase crash reporting and push
 * notifications. Because the handler and effect lists are passed in, the calling entry code
 * decides which custom view handlers and effects are mapped. Each extension method returns the
 * builder it received so the calls can be chained. After Build, the finished service provider is
 * passed to ServiceHelper so code without constructor injection can resolve services.
 */
using CarouselView;
using FFImageLoading.Maui;
using Syrovex.NewsApp.Droid.Interop;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.LifecycleEvents;
using PanCardView;
using Plugin.Firebase.Crashlytics;
using Plugin.FirebasePushNotifications;
using Plugin.FirebasePushNotifications.Platforms.Channels;
using Exception = System.Exception;


namespace Syrovex.NewsApp;

public static class MauiProgram
{
    /// <summary>
    /// Each tuple in oHandlers pairs a view type with its handler type, and each tuple in oEffects
    /// pairs an effect type with its platform effect type. A null or empty list simply adds no
    /// mappings.
    /// </summary>
    public static MauiApp CreateMauiApp(List<(Type, Type)> oHandlers, List<(Type, Type)> oEffects)
    {
        // Passing true asks the builder to apply the default MAUI configuration before the
        // registrations below are added.
        MauiAppBuilder builder = MauiApp.CreateBuilder(true);

        builder
            .UseMauiApp<CNewsApp>()
            .RegisterAppServices()
            .RegisterViewModels()
            .RegisterPresenter(new MvvmMauiPresenter())
            .RegisterHandlers(oHandlers)
            .RegisterEffects(oEffects)
            .RegisterPlatformSpecifics()
            .RegisterFonts()
            .UseFFImageLoading()
            .UseMauiCarouselView()
            .UseCardsView()
            .InitFirebaseCrashlytics()
            .InitFirebasePushNotifications()
            .UseMauiCompatibility();

        // Build turns the service collection into the app's service provider, so any service
        // registration made after this line is not seen by the built app.
        MauiApp app = builder.Build();
        // ServiceHelper can only be initialized here, because app.Services does not exist until
        // Build has returned.
        ServiceHelper.Initialize(app.Services);
        return app;
    }

    /// <summary>
    /// Singleton lifetime means the container creates one instance of each implementation and
    /// shares it with every consumer for the rest of the app's life.
    /// </summary>
    public static MauiAppBuilder RegisterAppServices(this MauiAppBuilder oMauiAppBuilder)
    {
        oMauiAppBuilder.Services.AddSingleton<IConfiguration, CConfiguration>();
        oMauiAppBuilder.Services.AddSingleton<IDataService, CDataService>();
        oMauiAppBuilder.Services.AddSingleton<IRestService, CRestService>();
        oMauiAppBuilder.Services.AddSingleton<ILoginService, CLoginProxyService>();
        oMauiAppBuilder.Services.AddSingleton<IMessageBus, CMessageBus>();
        oMauiAppBuilder.Services.AddSingleton<IRequestService, CRequestService>();
        oMauiAppBuilder.Services.AddSingleton<IAnalyticsService, CAnalyticsService>();
        oMauiAppBuilder.Services.AddSingleton<IEPaperDownloader, CEPaperDownloader>();

        return oMauiAppBuilder;
    }

    /// <summary>
    /// Each view model type goes through the RegisterViewModel extension, so that extension decides
    /// the lifetime and any view pairing, not this method.
    /// </summary>
    public static MauiAppBuilder RegisterViewModels(this MauiAppBuilder oMauiAppBuilder)
    {
        oMauiAppBuilder.RegisterViewModel<ViewModel.CAboutViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CAdditionalInternetTagsViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CAverageFileSizeViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CDebugCookieViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CDebugDbInfoViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CDebugDownloadViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CDebugTextViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CDebugViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CDebugViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEditEPaperEditionViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEditLiveTileSectionsViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEditLiveTilesViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEPaperArchiveViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEPaperIssueViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEPaperPageLandscapeViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CEPaperPageViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CImageGalleryViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CLicenceViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CLiveTileViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CMessageListViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CMessageViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CMyLoadedIssuesViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CNoContentViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CPurchaseViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CPushEditionViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CSettingsViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CSimpleImageViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CSimpleTextViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CStoryPreviewViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CStoryViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CSupplementsViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CThumbsViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CUserPersonalizationViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CVideoViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CWatchListViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CWebBrowserViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CWebLiveNewsLoginViewModel>();
        oMauiAppBuilder.RegisterViewModel<ViewModel.CWebLiveNewsViewModel>();
        
        return oMauiAppBuilder;
    }

    /// <summary>
    /// Item1 is passed to AddHandler as the view type and Item2 as the handler type, so a later
    /// pair for the same view type is added after an earlier one.
    /// </summary>
    public static MauiAppBuilder RegisterHandlers(this MauiAppBuilder oMauiAppBuilder, List<(Type, Type)> oHandlers)
    {
        // When the list is null or empty, ConfigureMauiHandlers is not called at all and the
        // builder is returned unchanged.
        if (oHandlers != null && oHandlers.Count > 0)
        {
            oMauiAppBuilder.ConfigureMauiHandlers(handlers =>
            {
                foreach ((Type, Type) eTuple in oHandlers)
                {
                    handlers.AddHandler(eTuple.Item1, eTuple.Item2);
                }
            });
        }

        return oMauiAppBuilder;
    }

    /// <summary>
    /// Item1 is passed as the routing effect type and Item2 as the platform effect type, in the
    /// same order as RegisterHandlers uses for its pairs.
    /// </summary>
    public static MauiAppBuilder RegisterEffects(this MauiAppBuilder oMauiAppBuilder, List<(Type, Type)> oEffects)
    {
        // As in RegisterHandlers, a null or empty list skips the ConfigureEffects call entirely.
        if (oEffects != null && oEffects.Count > 0)
        {
            oMauiAppBuilder.ConfigureEffects(effects =>
            {
                foreach ((Type, Type) eTuple in oEffects)
                {
                    effects.Add(eTuple.Item1, eTuple.Item2);
                }
            });
        }

        return oMauiAppBuilder;
    }
    
    /// <summary>
    /// These registrations go into the static DependencyService, which is separate from the
    /// container filled by RegisterAppServices. They are looked up through DependencyService, not
    /// through constructor injection or ServiceHelper.
    /// </summary>
    public static MauiAppBuilder RegisterPlatformSpecifics(this MauiAppBuilder oMauiAppBuilder)
    {
        // Register all platform-specific implementations
        Microsoft.Maui.Controls.DependencyService.Register<IAppRating, CAppRatingTool>();
        Microsoft.Maui.Controls.DependencyService.Register<IAppVersion, CAppVersionTool>();
        Microsoft.Maui.Controls.DependencyService.Register<ICookieTool, CCookieTool>();
        Microsoft.Maui.Controls.DependencyService.Register<IHtmlTool, CHtmlToolDroid>();
        Microsoft.Maui.Controls.DependencyService.Register<IMailSender, CMailSenderDroid>();
        Microsoft.Maui.Controls.DependencyService.Register<IMediaTool, CMediaTool>();
        Microsoft.Maui.Controls.DependencyService.Register<INotification, CNotification>();
        Microsoft.Maui.Controls.DependencyService.Register<ISubscription, CSubscription>();
        Microsoft.Maui.Controls.DependencyService.Register<ISystem, System_Android>();
        Microsoft.Maui.Controls.DependencyService.Register<ITextToSpeech, CTextToSpeech>();
        Microsoft.Maui.Controls.DependencyService.Register<ITrackingPermission, CTrackingPermission>();
        Microsoft.Maui.Controls.DependencyService.Register<IOSSettings, COSSettings>();
        Microsoft.Maui.Controls.DependencyService.Register<ISQLite, SQLite_Android>();
        
        return oMauiAppBuilder;
    }

    /// <summary>
    /// The first argument of each AddFont call is the font file bundled with the app. The second is
    /// the alias that FontFamily values in XAML or code must use, so renaming an alias breaks every
    /// place that refers to it.
    /// </summary>
    public static MauiAppBuilder RegisterFonts(this MauiAppBuilder oMauiAppBuilder)
    {
        oMauiAppBuilder.ConfigureFonts(oFonts =>
        {
            oFonts.AddFont("Roboto-Regular.ttf", "Roboto");
            oFonts.AddFont("FIIconFont.ttf", "FIIconFont");
            oFonts.AddFont("FontAwesome.ttf", "FontAwesome");
            oFonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
            oFonts.AddFont("OpenSans-Bold.ttf", "OpenSansBold");
            oFonts.AddFont("OpenSans-Italic.ttf", "OpenSansItalic");
            oFonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            oFonts.AddFont("MaterialSymbolsOutlined_Filled-Regular.ttf", "MaterialSymbolsFilled");
            oFonts.AddFont("MaterialSymbolsOutlined-Regular.ttf", "MaterialSymbols");
        });
        return oMauiAppBuilder;
    }

    /// <summary>
    /// The lifecycle handler runs on each Android activity OnCreate. Any exception from Firebase
    /// setup is caught there, so activity creation goes on even if crash reporting could not start.
    /// </summary>
    public static MauiAppBuilder InitFirebaseCrashlytics(this MauiAppBuilder oMauiAppBuilder)
    {
        oMauiAppBuilder.ConfigureLifecycleEvents(events =>
        {
            events.AddAndroid(android => android
                .OnCreate((activity, _) =>
                {
                    try
                    {
                        // Firebase core is initialized with the activity before the Crashlytics
                        // call below, which relies on it. Crash collection is then turned on
                        // explicitly.
                        Plugin.Firebase.Core.Platforms.Android.CrossFirebase.Initialize(activity, null, null);
                        CrossFirebaseCrashlytics.Current.SetCrashlyticsCollectionEnabled(true);
                    }
                    catch (Exception)
                    {
                    }
                })
            );
        });
        
        return oMauiAppBuilder;
    }

    public static MauiAppBuilder InitFirebasePushNotifications(this MauiAppBuilder oMauiAppBuilder)
    {
        // The options lambda describes the Android notification channels that the push
        // notification plugin sets up.
        oMauiAppBuilder.UseFirebasePushNotifications(oOptions =>
        {
            // The channel array holds one channel, and that channel is also marked as the default.
            oOptions.Android.NotificationChannels = new[]
            {
                new NotificationChannelRequest
                {
                    // Android keys a notification channel's user-visible settings to its ID.
                    // Changing this ID on an installed app creates a new channel instead of
                    // updating the old one.
                    ChannelId = "NewsApp-NewsPush",
                    ChannelName = "News",
                    IsDefault = true
                }
            };
        });
        
        return oMauiAppBuilder;
    }
}
