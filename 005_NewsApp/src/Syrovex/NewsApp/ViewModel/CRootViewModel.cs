using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The root page's state: the launch screen with Login and Skip, the first-start tutorial, the
/// in-page alert, the switch between e-paper and live news and the bottom-bar commands. It says
/// which screen each mode and command starts; the page keeps one view stack per mode.
/// </summary>
public class CRootViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IConfiguration m_oConfiguration;
    private readonly IDataService m_oDataService;
    private readonly ILoginService m_oLoginService;

    private bool m_bShowLaunchScreen = true;
    private bool m_bAppStarted;
    private bool m_bShowLaunchScreenButtons;
    private bool m_bShowContent;
    private bool m_bButtonsEnabled;
    private AppMode m_eCurrentMode = AppMode.EPaper;
    private string m_strMessageTitle = string.Empty;
    private string m_strMessageDescription = string.Empty;
    private bool m_bEnableTutorial;
    private bool m_bShowTutorial;
    private List<CTutorialPage> m_oTutorialPages = new();
    private int m_nTutorialPagePosition;
    private bool m_bShowDisplayAlert;
    private string m_strDisplayAlertTitle = string.Empty;
    private string m_strDisplayAlertMessage = string.Empty;
    private readonly string[] m_astrDisplayAlertButtonCaptions = new string[4];
    private List<CAlertButton> m_oDisplayAlertButtons = new();

    /// <summary>
    /// Raised when a screen is to be shown: its view model type and data, on the stack of the
    /// given mode. The page shows that stack and replaces its screens with this one, or, when the
    /// flag is set, pushes it only if the stack is empty.
    /// </summary>
    public event Action<AppMode, Type, IViewModelBaseData, bool> ShowScreenRequested;

    public CRootViewModel(IPresenter oPresenter, IConfiguration oConfiguration, IDataService oDataService, ILoginService oLoginService) : base(oPresenter)
    {
        m_oConfiguration = oConfiguration;
        m_oDataService = oDataService;
        m_oLoginService = oLoginService;
    }

    #region Launch screen
    public bool ShowLaunchScreen
    {
        get => m_bShowLaunchScreen;
        private set => SetProperty(ref m_bShowLaunchScreen, value);
    }

    public bool ShowLaunchScreenButtons
    {
        get => m_bShowLaunchScreenButtons;
        private set => SetProperty(ref m_bShowLaunchScreenButtons, value);
    }

    /// <summary>
    /// Starts the app and opens the web login over its first screen; the first start's tutorial
    /// waits until the login view has closed.
    /// </summary>
    public ICommand LoginCommand => new Command(() =>
    {
        if (!CNewsTool.IsOnline())
        {
            ShowAlert(Strings.Login, Strings.LoginNoInternet, Strings.OK);
            return;
        }
        StartApp();
        EnableTutorial = false;
        m_oLoginService.Login();
    });

    /// <summary>
    /// Goes on without login, unless the app needs one.
    /// </summary>
    public ICommand SkipLaunchScreenCommand => new Command(() =>
    {
        if (m_oConfiguration.Infrastructure?.AppNeedsLogin == true && !m_oDataService.LoggedIn())
        {
            ShowAlert(Strings.Login, Strings.AskLogin, Strings.OK);
            return;
        }
        StartApp();
    });
    #endregion

    #region Toolbar, bottom bar and mode
    public bool ShowContent
    {
        get => m_bShowContent;
        private set => SetProperty(ref m_bShowContent, value);
    }

    public bool ButtonsEnabled
    {
        get => m_bButtonsEnabled;
        private set => SetProperty(ref m_bButtonsEnabled, value);
    }

    public string MessageTitle
    {
        get => m_strMessageTitle;
        set => SetProperty(ref m_strMessageTitle, value);
    }

    public string MessageDescription
    {
        get => m_strMessageDescription;
        set => SetProperty(ref m_strMessageDescription, value);
    }

    /// <summary>
    /// The mode whose view stack is shown.
    /// </summary>
    public AppMode CurrentMode
    {
        get => m_eCurrentMode;
        private set
        {
            if (SetProperty(ref m_eCurrentMode, value))
            {
                NotifyPropertyChanged(nameof(NewsModeIcon));
                NotifyPropertyChanged(nameof(NewsModeIconAccessibilityLabel));
                NotifyPropertyChanged(nameof(Command1Icon));
                NotifyPropertyChanged(nameof(Command1Caption));
                NotifyPropertyChanged(nameof(Command3Icon));
                NotifyPropertyChanged(nameof(Command3Caption));
            }
        }
    }

    /// <summary>
    /// Both modes exist only when the app is configured for both.
    /// </summary>
    public bool ModeChangeAllowed => (m_oConfiguration.AppLayout?.Mode ?? AppMode.EPaper) == AppMode.Both;

    /// <summary>
    /// The toggle shows the symbol of the mode it switches to.
    /// </summary>
    public string NewsModeIcon => !ModeChangeAllowed ? string.Empty : CurrentMode == AppMode.EPaper ? MaterialSymbols.Newspaper : MaterialSymbols.EventList;

    public string NewsModeIconAccessibilityLabel => !ModeChangeAllowed ? string.Empty : $"{Strings.SwitchNewsModeAccessibilityLabel} {(CurrentMode == AppMode.EPaper ? Strings.LiveNews : Strings.EPaper)}";

    public string Command1Icon => CurrentMode == AppMode.News ? MaterialSymbols.Newspaper : MaterialSymbols.EventList;

    public string Command1Caption => CurrentMode == AppMode.News ? Strings.MyTopics : Strings.Issues;

    public string Command3Icon => CurrentMode == AppMode.News ? MaterialSymbols.Bookmark : MaterialSymbols.Download;

    public string Command3Caption => CurrentMode == AppMode.News ? Strings.WatchList : Strings.LoadedIssues;

    public ICommand NewsModeCommand => new Command(() =>
    {
        if (ModeChangeAllowed)
            SwitchMode(CurrentMode == AppMode.EPaper ? AppMode.News : AppMode.EPaper);
    });

    public ICommand SettingsCommand => new Command(() => ShowScreen(typeof(CSettingsViewModel), null));

    /// <summary>
    /// My topics in live news, my issues in the e-paper.
    /// </summary>
    public ICommand Command1Command => new Command(() =>
    {
        if (CurrentMode == AppMode.News)
            ShowScreen(typeof(CWebLiveNewsViewModel), new CWebLiveNewsViewModelData(LiveNewsWebView.MyTopics));
        else
            ShowScreen(typeof(CEPaperIssueViewModel), null);
    });

    /// <summary>
    /// The watch list in live news, the loaded issues in the e-paper.
    /// </summary>
    public ICommand Command3Command => new Command(() =>
    {
        if (CurrentMode == AppMode.News)
            ShowScreen(typeof(CWebLiveNewsViewModel), new CWebLiveNewsViewModelData(LiveNewsWebView.Watchlist));
        else
            ShowScreen(typeof(CMyLoadedIssuesViewModel), null);
    });
    #endregion

    #region Tutorial
    public bool EnableTutorial
    {
        get => m_bEnableTutorial;
        private set => SetProperty(ref m_bEnableTutorial, value);
    }

    public bool ShowTutorial
    {
        get => m_bShowTutorial;
        private set => SetProperty(ref m_bShowTutorial, value);
    }

    public List<CTutorialPage> TutorialPages
    {
        get => m_oTutorialPages;
        private set => SetProperty(ref m_oTutorialPages, value);
    }

    public int TutorialPagePosition
    {
        get => m_nTutorialPagePosition;
        set => SetProperty(ref m_nTutorialPagePosition, value);
    }

    public ICommand CloseTutorialCommand => new Command(CloseTutorial);

    /// <summary>
    /// The last page closes the tutorial.
    /// </summary>
    public ICommand NextTutorialPageCommand => new Command(() =>
    {
        if (TutorialPagePosition + 1 < TutorialPages.Count)
            TutorialPagePosition++;
        else
            CloseTutorial();
    });
    #endregion

    #region Alert
    public bool ShowDisplayAlert
    {
        get => m_bShowDisplayAlert;
        private set => SetProperty(ref m_bShowDisplayAlert, value);
    }

    public string DisplayAlertTitle
    {
        get => m_strDisplayAlertTitle;
        private set => SetProperty(ref m_strDisplayAlertTitle, value);
    }

    public string DisplayAlertMessage
    {
        get => m_strDisplayAlertMessage;
        private set => SetProperty(ref m_strDisplayAlertMessage, value);
    }

    public string DisplayAlertButton1Caption => m_astrDisplayAlertButtonCaptions[0];
    public string DisplayAlertButton2Caption => m_astrDisplayAlertButtonCaptions[1];
    public string DisplayAlertButton3Caption => m_astrDisplayAlertButtonCaptions[2];
    public string DisplayAlertButton4Caption => m_astrDisplayAlertButtonCaptions[3];
    public bool ShowDisplayAlertButton1 => !string.IsNullOrEmpty(m_astrDisplayAlertButtonCaptions[0]);
    public bool ShowDisplayAlertButton2 => !string.IsNullOrEmpty(m_astrDisplayAlertButtonCaptions[1]);
    public bool ShowDisplayAlertButton3 => !string.IsNullOrEmpty(m_astrDisplayAlertButtonCaptions[2]);
    public bool ShowDisplayAlertButton4 => !string.IsNullOrEmpty(m_astrDisplayAlertButtonCaptions[3]);

    /// <summary>
    /// Parameter: the number ("1".."4") of the button that closed the alert; that button's action
    /// runs after the alert is gone.
    /// </summary>
    public ICommand DisplayAlertCommandCommand => new Command(oParam =>
    {
        ShowDisplayAlert = false;
        if (int.TryParse(oParam as string, out int nButton) && nButton >= 1 && nButton <= m_oDisplayAlertButtons.Count)
            m_oDisplayAlertButtons[nButton - 1]?.Action?.Invoke(oParam);
    });

    public void ShowAlert(string strTitle, string strMessage, params string[] astrButtons)
    {
        ShowAlert(strTitle, strMessage, (astrButtons ?? new string[0]).Select(strCaption => new CAlertButton(strCaption)).ToList());
    }

    /// <summary>
    /// Shows the in-page alert with up to four buttons; empty captions hide their buttons.
    /// </summary>
    public void ShowAlert(string strTitle, string strMessage, List<CAlertButton> oButtons)
    {
        DisplayAlertTitle = strTitle ?? string.Empty;
        DisplayAlertMessage = strMessage ?? string.Empty;
        m_oDisplayAlertButtons = (oButtons ?? new List<CAlertButton>()).Take(4).ToList();
        for (int nIndex = 0; nIndex < m_astrDisplayAlertButtonCaptions.Length; nIndex++)
            m_astrDisplayAlertButtonCaptions[nIndex] = nIndex < m_oDisplayAlertButtons.Count ? m_oDisplayAlertButtons[nIndex]?.Caption : null;
        for (int nButton = 1; nButton <= 4; nButton++)
        {
            NotifyPropertyChanged($"DisplayAlertButton{nButton}Caption");
            NotifyPropertyChanged($"ShowDisplayAlertButton{nButton}");
        }
        ShowDisplayAlert = true;
    }
    #endregion

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        ShowLaunchScreen = true;
        ShowContent = false;
        ButtonsEnabled = false;
        // A logged-in user goes straight on; everyone else chooses between login and skip.
        if (m_oDataService.LoggedIn())
            StartApp();
        else
            ShowLaunchScreenButtons = true;
    }

    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CDisplayAlertMessage>(oMsg => ShowAlert(oMsg.Title, oMsg.Message, oMsg.Buttons));
        // The message bar tells while the device is offline.
        SubscribeToMessage<CNetworkConnectivityChangedMessage>(oMsg =>
        {
            MessageTitle = oMsg.IsOnline ? string.Empty : Strings.CaptionNoInternetConnection;
            MessageDescription = oMsg.IsOnline ? string.Empty : Strings.DeviceHasNoInternetConnection;
        });
        // A login begun elsewhere (e.g. the settings) also leaves the launch screen.
        SubscribeToMessage<CLoginSucceededMessage>(oMsg => { if (!m_bAppStarted) StartApp(); });
        SubscribeToMessage<CLoginFailedMessage>(oMsg => { if (!m_bAppStarted) StartApp(); });
        // A tutorial held back for the login comes now.
        SubscribeToMessage<CLoginViewClosedMessage>(oMsg => EnableTutorial = ShowTutorial);
    }

    /// <summary>
    /// Leaves the launch screen for the start mode: live news when the app has only live news or
    /// is set to start with it, else the e-paper. The tutorial follows the first start, unless it
    /// was shown before.
    /// </summary>
    public void StartApp()
    {
        bool bFirstStart = !m_bAppStarted;
        m_bAppStarted = true;
        HideLaunchScreen();
        ButtonsEnabled = true;

        CSettings oSettings = m_oDataService.LoadFirst<CSettings>();
        AppMode eConfigMode = m_oConfiguration.AppLayout?.Mode ?? AppMode.EPaper;
        bool bStartWithLiveNews = oSettings?.StartWithLiveNews ?? m_oConfiguration.AppLayout?.StartWithLiveNews ?? false;
        AppMode eStartMode = eConfigMode == AppMode.News || (eConfigMode == AppMode.Both && bStartWithLiveNews) ? AppMode.News : AppMode.EPaper;
        SwitchMode(eStartMode);

        if (bFirstStart && !(oSettings?.TutorialShown ?? false))
            StartTutorial(eConfigMode);
    }

    /// <summary>
    /// Shows the stack of the mode; an empty stack gets the mode's start screen.
    /// </summary>
    public void SwitchMode(AppMode eMode)
    {
        CurrentMode = eMode;
        if (eMode == AppMode.News)
            ShowScreen(typeof(CWebLiveNewsViewModel), new CWebLiveNewsViewModelData(m_oConfiguration.AppLayout?.StartWithMyTopics == false ? LiveNewsWebView.MoreTopics : LiveNewsWebView.MyTopics), true);
        else
            ShowScreen(typeof(CEPaperIssueViewModel), null, true);
    }

    private void ShowScreen(Type oViewModelType, IViewModelBaseData oViewModelData, bool bOnlyIfEmpty = false)
    {
        ShowScreenRequested?.Invoke(CurrentMode, oViewModelType, oViewModelData, bOnlyIfEmpty);
    }

    private void HideLaunchScreen()
    {
        ShowLaunchScreen = false;
        ShowLaunchScreenButtons = false;
        ShowContent = true;
    }

    /// <summary>
    /// The pages are the "Tutorial…" texts whose suffix names the app mode they belong to:
    /// b both modes, l live news, e e-paper.
    /// </summary>
    private void StartTutorial(AppMode eConfigMode)
    {
        char cMode = eConfigMode == AppMode.Both ? 'b' : eConfigMode == AppMode.News ? 'l' : 'e';
        var oPages = new List<CTutorialPage>();
        for (int nPage = 1; nPage <= 9; nPage++)
        {
            foreach (string strSuffix in new[] { "b", "lb", "lbn", "eb" })
            {
                string strKey = $"Tutorial{nPage}{strSuffix}";
                string strText = Strings.ResourceManager.GetString(strKey, Strings.Culture);
                if (strText != null && strSuffix.Contains(cMode))
                    oPages.Add(new CTutorialPage { Image = $"resource://Syrovex.NewsApp.Images.tutorial{nPage}.png", Description = strText });
            }
        }
        TutorialPages = oPages;
        TutorialPagePosition = 0;
        EnableTutorial = ShowTutorial = oPages.Count > 0;
    }

    private void CloseTutorial()
    {
        ShowTutorial = false;
        EnableTutorial = false;
        CSettings oSettings = m_oDataService.LoadFirst<CSettings>() ?? new CSettings();
        oSettings.TutorialShown = true;
        m_oDataService.Save(oSettings);
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
