/*
 * Drives a web view that shows live news portal pages (my topics, more topics or the watch list)
 * and can read the extracted story text aloud. Initialize waits on a background thread until
 * SubscribeToMessages signals the AutoResetEvent, then resolves the URL. UpdateUrl gives priority
 * to a pending pushed story, whose portal URL is fetched asynchronously and fed back into
 * UpdateUrl. The view pushes the page HTML into CurrentHtml, which extracts StoryText, and
 * HasTextToRead gates the text-to-speech toggle in ReadText.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.ApplicationModel;

namespace Syrovex.NewsApp.ViewModel;

public class CWebLiveNewsViewModel : CMvvmBaseViewModel<CWebLiveNewsViewModelData>
{
    private ILoginService m_oLoginService;
    private IRestService m_oRestService;
    private IDataService m_oDataService;
    private IConfiguration m_oConfigService;
    /// <summary>
    /// SubscribeToMessages signals this event and the task started in Initialize waits on it, so
    /// the first URL update runs only after the message handlers are registered. An AutoResetEvent
    /// releases a single waiter and then resets.
    /// </summary>
    private AutoResetEvent m_oSyncMessageSubscribed = new(false);
    private string m_strUrl = string.Empty;
    private string m_strCurrentUrl = string.Empty;
    private string m_strCurrentHtml = string.Empty;
    private string m_strStoryText = string.Empty;
    private bool m_bIsOffline;
    private bool m_bIsDoNotTrackEnabled = true;
    /// <summary>
    /// The view sets these delegates. Reset is called before reloading an unchanged URL and before
    /// loading any watch list URL; Refresh is called by the refresh command.
    /// </summary>
    public Action? Reset = null;
    public Action? Refresh = null;
    SpeechRate SpeechRate { get; set; } = SpeechRate.Medium;
    public CWebViewTimeMeasurement? WebViewTimeMeasurement { get; set; }
        
    public CWebLiveNewsViewModel(IPresenter oPresenter, IDataService oDataService, IRestService oRestService, ILoginService oLoginService, IConfiguration oConfigService) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oRestService = oRestService;        
        m_oLoginService = oLoginService;
        m_oConfigService = oConfigService;
        SetSpeechRate();
    }

    public string Url
    {
        get => m_strUrl;
        set => SetProperty(ref m_strUrl, value);
    }        
        
    public string CurrentUrl
    {
        get => m_strCurrentUrl;
        set => SetProperty(ref m_strCurrentUrl, value);
    }
        
    public string CurrentHtml
    {
        get => m_strCurrentHtml;
        set
        {
            // Null is stored as an empty string. ProcessHtml runs only when SetProperty reports
            // that the value changed.
            if (SetProperty(ref m_strCurrentHtml, value ?? ""))
                ProcessHtml();
        }
    }

    public string StoryText
    {
        get => m_strStoryText;
        set => SetProperty(ref m_strStoryText, value);
    }

    /// <summary>
    /// Requires more than ten characters of text and a page other than the section's standard URL.
    /// For example, on the my topics start page no text is offered even if extraction found some.
    /// </summary>
    public bool HasTextToRead => !string.IsNullOrWhiteSpace(StoryText) && StoryText.Length > 10 && !IsOnStandardUrl;

    public bool IsOnStandardUrl => CurrentUrl.Equals(GetStandardUrl(ViewModelData.WebView));

    public bool IsOffline
    {
        get => m_bIsOffline;
        set => SetProperty(ref m_bIsOffline, value);
    }

    public bool IsDoNotTrackEnabled
    {
        get => m_bIsDoNotTrackEnabled;
        set => SetProperty(ref m_bIsDoNotTrackEnabled, value);
    }

    /// <summary>
    /// Asks the view to reload, then waits two seconds before re-checking connectivity. Because of
    /// ConfigureAwait(false), the rest of the method may run off the UI thread. Exceptions are
    /// logged here because an async lambda has no caller that could observe them.
    /// </summary>
    public ICommand RefreshCommand => new Command(async oParam =>
    {   
        try
        {
            IsRefreshing = true;
            Refresh?.Invoke();
            await Task.Delay(2000).ConfigureAwait(false);
            EvaluateNetworkState();
            IsRefreshing = false;
        }
        catch (Exception ex)
        {
            CNewsTool.WriteLine(ex.ToString(), false);
        }
    }, _ => true);

    public ICommand LoginCommand => new Command(oParam =>
    {
        if (oParam is Dictionary<string, string> dctRequestBody)
            CWebLiveNewsLoginService.OnAuthDataReceived(dctRequestBody);        
    }, _ => true);

    public ICommand LogoutCommand => new Command(oParam =>
    {
        m_oLoginService.Logout(m_oRestService, m_oDataService);
    });

    /// <summary>
    /// A pending pushed story takes priority. Its marker is cleared first, so the recursive call
    /// from the callback does not fetch it again; that call passes in the resolved absolute URL.
    /// Otherwise an empty URL falls back to the section's standard URL. Reset runs when the URL is
    /// unchanged, since assigning the same Url would not change it, and it always runs for the
    /// watch list.
    /// </summary>
    private void UpdateUrl(string strUrl, [System.Runtime.CompilerServices.CallerMemberName] string? strCaller = "")
    {
        if(CNewsApp.HasPushedStory())
        {
            string strGuid = CNewsApp.GetPushedStoryGuid();
            CNewsApp.ResetPushedObject();
            CRestTool.GetWebStoryPortalUrl(strGuid, strPushedUrl =>
            {                    
                string strPushedAbsoluteUrl = CNewsApp.GetAbsoluteUrl(strPushedUrl);
                CNewsApp.SetPushedStoryUrl(strPushedAbsoluteUrl);
                UpdateUrl(strPushedAbsoluteUrl);
            });                
            return;
        }
        else
        {           
            if (string.IsNullOrWhiteSpace(strUrl))
                strUrl = GetStandardUrl(ViewModelData.WebView);    
        }

        if (Url.Equals(strUrl) || ViewModelData.WebView == LiveNewsWebView.Watchlist)
            Reset?.Invoke();
        
        CNewsTool.WriteLine($"DISPLAY PORTAL URL {strUrl}", false);        
        Url = strUrl;
        EvaluateNetworkState();
    }

    /// <summary>
    /// Undefined, or any other value not listed, yields an empty string.
    /// </summary>
    private string GetStandardUrl(LiveNewsWebView oWebView) => oWebView switch
    {
        LiveNewsWebView.MyTopics => CNewsApp.GetMyTopicsUrl(),
        LiveNewsWebView.MoreTopics => CNewsApp.GetMoreTopicsUrl(),
        LiveNewsWebView.Watchlist => CNewsApp.GetWatchlistUrl(),
        _ => string.Empty
    };

    private void SetSpeechRate()
    {
        CSettings? oSettings = m_oDataService.LoadFirst<CSettings>();
        SpeechRate = oSettings?.SpeechPlayerRate ?? SpeechRate.Medium;
    }

    /// <summary>
    /// The message carries whether text is available and the symbol for the next action: stop while
    /// reading, play otherwise.
    /// </summary>
    private void NotifyReadingState(bool bIsReading)
    {
        string strSymbol = bIsReading ? MaterialSymbols.StopCircle : MaterialSymbols.PlayCircle;
        CNewsTool.SendMessage(new CViewSpecificButtonChangedMessage(HasTextToRead, null, strSymbol));
    }

    private void ProcessHtml()
    {
        if (string.IsNullOrWhiteSpace(CurrentHtml))
        {
            StoryText = string.Empty;
            return;
        }
            
        StoryText = CHtmlTool.GetStoryText(CurrentHtml, m_oConfigService.Infrastructure.WebStoryRootTag, m_oConfigService.Infrastructure.WebStoryRootClass);
    }

    private void EvaluateNetworkState()
    {
        IsOffline = !CNewsTool.IsOnline();
    }

    /// <summary>
    /// Coming back online runs the refresh command on the main thread, and any exception it throws
    /// there is swallowed.
    /// </summary>
    private void OnNetworkConnectivityChanged(CNetworkConnectivityChangedMessage oMsg)
    {
        IsOffline = !oMsg.IsOnline;
        if (oMsg.IsOnline)
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    RefreshCommand?.Execute(null);
                }
                catch
                {
                }
            });
        }
    }

    private void OnTrackingPermissionChanged(CTrackingPermissionChangedMessage oMsg)
    {
        IsDoNotTrackEnabled = !CTrackingPermissionTool.IsTrackingPermissionGranted();
    }

    public void SetWebView(LiveNewsWebView eWebView, string strUrl = "")
    {
        ViewModelData.WebView = eWebView;
        StoryText = string.Empty;
        UpdateUrl(strUrl);            
    }

    public void ResetToStandardUrl()
    {
        UpdateUrl(string.Empty);
    }

    /// <summary>
    /// Works as a toggle. If speech is already running, it is stopped. Otherwise speech starts only
    /// when HasTextToRead holds, and the completion callback restores the play symbol.
    /// </summary>
    public void ReadText()
    {
        if (CTextToSpeech.IsRunning())
        {
            CTextToSpeech.Stop();
            NotifyReadingState(false);                             
            return;
        }

        if (HasTextToRead)
        {
            string strText = StoryText;
            if (string.IsNullOrWhiteSpace(strText))
            {
                NotifyReadingState(false);
                return;
            }
                
            NotifyReadingState(true);
            CTextToSpeech.Speak(strText, SpeechRate, () =>
            {
                NotifyReadingState(false); // When text reading is done            
            });            
        }
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }

    /// <summary>
    /// Do-not-track is on only when the configuration says the app uses tracking and permission has
    /// not been granted; a missing configuration counts as no tracking. The first URL load blocks
    /// on the subscription event, and Wait is cleared in finally.
    /// </summary>
    public override void Initialize(CWebLiveNewsViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);

        bool? bUsesTracking = m_oConfigService?.Infrastructure.AppUsesTracking ?? false;
        IsDoNotTrackEnabled = bUsesTracking == true && !CTrackingPermissionTool.IsTrackingPermissionGranted();
            
        Wait = true;
        Task.Run(() =>
        {
            try
            {                                
                m_oSyncMessageSubscribed.WaitOne();                    
                UpdateUrl(string.Empty);
            }
            finally
            {
                Wait = false;
            }
        }).LogExceptions();
    }

    public override void OnDisappearing()
    {
        if(WebViewTimeMeasurement != null)
        {
            CNewsTool.WriteLine(WebViewTimeMeasurement?.ToString() ?? "", true, nameof(OnDisappearing));
            WebViewTimeMeasurement?.Reset();
        }         
        base.OnDisappearing();
    }

    /// <summary>
    /// Set must come after both subscriptions, because it releases the initial URL load waiting in
    /// Initialize.
    /// </summary>
    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CNetworkConnectivityChangedMessage>(OnNetworkConnectivityChanged);
        SubscribeToMessage<CTrackingPermissionChangedMessage>(OnTrackingPermissionChanged);
        m_oSyncMessageSubscribed.Set();
    }
}
