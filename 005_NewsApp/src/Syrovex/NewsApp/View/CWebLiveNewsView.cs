using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// Live news in the web portal (my topics, more topics or watch list): the portal web view, the
/// offline placeholder and the busy indicator. The page's HTML goes to the view model for reading
/// aloud, which the view-specific button starts and stops.
/// </summary>
public class CWebLiveNewsView : CBaseView<CWebLiveNewsViewModel>
{
    private readonly PortalWebView m_ctrlWebView;

    public CWebLiveNewsView(CWebLiveNewsViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        m_ctrlWebView = new PortalWebView { HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill };
        m_ctrlWebView.SetBinding(PortalWebView.UriProperty, nameof(CWebLiveNewsViewModel.Url));
        m_ctrlWebView.SetBinding(PortalWebView.LoginCommandProperty, nameof(CWebLiveNewsViewModel.LoginCommand));
        m_ctrlWebView.SetBinding(PortalWebView.LogoutCommandProperty, nameof(CWebLiveNewsViewModel.LogoutCommand));
        m_ctrlWebView.LoadFinished += (oSender, strUrl) => ViewModel.CurrentUrl = strUrl ?? string.Empty;
        m_ctrlWebView.HtmlTransferred += (oSender, oPage) =>
        {
            ViewModel.CurrentUrl = oPage.Url ?? string.Empty;
            ViewModel.CurrentHtml = oPage.Html;
        };
        m_ctrlWebView.PerformanceTimingEvaluated += (oSender, oTiming) => ViewModel.WebViewTimeMeasurement?.MeasureJSPerformanceTiming(oTiming.Url, oTiming.Json);
        ViewModel.Reset = m_ctrlWebView.Reset;
        ViewModel.Refresh = m_ctrlWebView.Refresh;
        // A page with text to read shows the read-aloud button.
        ViewModel.PropertyChanged += (oSender, oArgs) =>
        {
            if (oArgs.PropertyName == nameof(CWebLiveNewsViewModel.StoryText))
                CNewsTool.SendMessage(new CViewSpecificButtonChangedMessage(ViewModel.HasTextToRead, null, MaterialSymbols.PlayCircle));
        };

        var oNoContent = new CNoContentControl
        {
            ImageSource = "resource://Syrovex.NewsApp.Resources.Embedded.icon_no_internet.svg",
            Title = Strings.CaptionNoInternetConnection,
            Message = Strings.LiveNewsNoInternetConnection,
            BackgroundColor = Util.Colors.ContentBackgroundColor
        };
        oNoContent.SetBinding(CNoContentControl.CommandProperty, nameof(CWebLiveNewsViewModel.RefreshCommand));
        oNoContent.SetBinding(IsVisibleProperty, nameof(CWebLiveNewsViewModel.IsOffline));

        var oWait = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        oWait.SetBinding(IsVisibleProperty, nameof(CWebLiveNewsViewModel.Wait));
        oWait.SetBinding(ActivityIndicator.IsRunningProperty, nameof(CWebLiveNewsViewModel.Wait));

        Content = new Grid { Children = { m_ctrlWebView, oNoContent, oWait } };
    }

    public PortalWebView WebView => m_ctrlWebView;

    /// <summary>
    /// The renderer asks for the start address again when it shows a blank page.
    /// </summary>
    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CResetWebViewUrlMessage>(oMsg => ViewModel.ResetToStandardUrl());
    }

    public override NewsAppViewMode? ViewMode => ViewModel.ViewModelData?.WebView switch
    {
        LiveNewsWebView.MyTopics => NewsAppViewMode.LiveNewsMyTopics,
        LiveNewsWebView.MoreTopics => NewsAppViewMode.LiveNewsMoreTopics,
        LiveNewsWebView.Watchlist => NewsAppViewMode.LiveNewsWatchlist,
        _ => null
    };

    public override bool OverloadViewSpecificButton => ViewModel.HasTextToRead;

    public override string OverloadedViewSpecificButtonIcon => MaterialSymbols.PlayCircle;

    public override EventHandler<TappedEventArgs> OverloadedViewSpecificButtonAction => (oSender, oArgs) => ViewModel.ReadText();

    /// <summary>
    /// Back goes back in the portal's history while it has one.
    /// </summary>
    public override bool OverloadBackButton => m_ctrlWebView.CanGoBack();

    public override EventHandler OverloadedBackButtonAction => (oSender, oArgs) => m_ctrlWebView.GoBack();
}
