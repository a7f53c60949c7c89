using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The settings: login state, start mode, e-paper edition, personalization, live tiles,
/// supplements and push. The switches live in the saved CSettings and are written back when the
/// screen is left; what the app supports comes from its configuration.
/// </summary>
public class CSettingsViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IDataService m_oDataService;
    private readonly IConfiguration m_oConfiguration;
    private readonly ILoginService m_oLoginService;
    private readonly IRestService m_oRestService;
    private CSettings m_oSettings = new();
    private bool m_bModified;
    private bool m_bPushApproved;

    public CSettingsViewModel(IPresenter oPresenter, IDataService oDataService, IConfiguration oConfiguration, ILoginService oLoginService, IRestService oRestService) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oConfiguration = oConfiguration;
        m_oLoginService = oLoginService;
        m_oRestService = oRestService;
    }

    #region Login
    private bool LoggedIn => m_oDataService.LoggedIn();

    /// <summary>
    /// The logged-in user's name, or that nobody is logged in.
    /// </summary>
    public string Login
    {
        get
        {
            if (!LoggedIn)
                return Strings.DoLogin;
            CLogin oLogin = m_oDataService.LoadFirst<CLogin>();
            string strName = $"{oLogin?.FirstName} {oLogin?.LastName}".Trim();
            return string.IsNullOrEmpty(strName) ? oLogin?.UserName ?? string.Empty : strName;
        }
    }

    /// <summary>
    /// The user symbol when logged in, the login symbol otherwise.
    /// </summary>
    public ImageSource LoginIcon => new FontImageSource { FontFamily = "MaterialSymbols", Glyph = LoggedIn ? MaterialSymbols.Person : MaterialSymbols.Login, Color = Util.Colors.BaseColor };

    public string LoginAction => LoggedIn ? Strings.Logout : Strings.Login;

    public ICommand LoginCommand => new Command(() =>
    {
        if (LoggedIn)
            m_oLoginService.Logout(m_oRestService, m_oDataService);
        else
            m_oLoginService.Login();
        NotifyLoginChanged();
    });

    private void NotifyLoginChanged()
    {
        NotifyPropertyChanged(nameof(Login));
        NotifyPropertyChanged(nameof(LoginIcon));
        NotifyPropertyChanged(nameof(LoginAction));
    }

    /// <summary>
    /// The logout clears the stored login only once the controller has answered, and says so.
    /// </summary>
    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CLoginFailedMessage>(oMsg => NotifyLoginChanged());
    }
    #endregion

    #region Mode and edition
    public bool ModeChangeAllowed => (m_oConfiguration.AppLayout?.Mode ?? AppMode.EPaper) == AppMode.Both;

    public bool NewsEnabled => CNewsApp.NewsEnabled;

    public bool EPaperEnabled => CNewsApp.EPaperEnabled;

    public bool StartWithLiveNews
    {
        get => m_oSettings.StartWithLiveNews;
        set => Change(value, m_oSettings.StartWithLiveNews, b => m_oSettings.StartWithLiveNews = b);
    }

    public string LiveNewsCaption => Strings.LiveNewsCaption;

    public string EPaperCaption => Strings.EPaperCaption;

    /// <summary>
    /// An edition can be chosen when there is more than one.
    /// </summary>
    public bool EditionEnabled => (m_oDataService.LoadAll<CEdition>()?.Count ?? 0) > 1;

    public string EPaperEditionInfo
    {
        get
        {
            CEdition oEdition = m_oDataService.LoadAll<CEdition>()?.FirstOrDefault(oItem => oItem.IsActive);
            return oEdition == null ? Strings.MyEPaperEdition : $"{Strings.MyEPaperEdition}: {(string.IsNullOrEmpty(oEdition.DisplayName) ? oEdition.Name : oEdition.DisplayName)}";
        }
    }

    /// <summary>
    /// The edition may have been changed on the screen the user comes back from.
    /// </summary>
    public override void OnAppearing()
    {
        base.OnAppearing();
        NotifyPropertyChanged(nameof(EPaperEditionInfo));
    }

    public ICommand EPaperEditionCommand => new Command(() => NavigateTo<CEditEPaperEditionViewModel, IViewModelBaseData>(null));
    #endregion

    #region Personalization and tiles
    public bool PersonalizationEnabled
    {
        get => m_oSettings.PersonalizationEnabled;
        set => Change(value, m_oSettings.PersonalizationEnabled, b => m_oSettings.PersonalizationEnabled = b);
    }

    public ICommand MyTopicsCommand => new Command(() => NavigateTo<CUserPersonalizationViewModel, IViewModelBaseData>(null));

    public bool HasMyTopicsTiles => NewsEnabled && PersonalizationEnabled;

    public bool HasMoreTopicsTiles => NewsEnabled;

    public bool HasLiveTiles => HasMyTopicsTiles || HasMoreTopicsTiles;

    public ICommand EditMyTopicsTilesCommand => new Command(() => NavigateTo<CEditLiveTilesViewModel, IViewModelBaseData>(null));

    public ICommand EditMoreTopicsTilesCommand => new Command(() => NavigateTo<CEditLiveTilesViewModel, IViewModelBaseData>(null));

    public bool AutoSlide
    {
        get => m_oSettings.AutoSlide;
        set => Change(value, m_oSettings.AutoSlide, b => m_oSettings.AutoSlide = b);
    }

    public bool SupplementsInMyIssues
    {
        get => m_oSettings.SupplementsInMyIssues;
        set => Change(value, m_oSettings.SupplementsInMyIssues, b => m_oSettings.SupplementsInMyIssues = b);
    }
    #endregion

    #region Push
    /// <summary>
    /// Whether the system lets the app show notifications; asked from the platform when the
    /// screen opens.
    /// </summary>
    public bool PushApproved
    {
        get => m_bPushApproved;
        set
        {
            if (SetProperty(ref m_bPushApproved, value))
                NotifyPropertyChanged(nameof(PushMyTopicsEnabled));
        }
    }

    public bool PushBreakingNews
    {
        get => m_oSettings.PushBreakingNews;
        set => Change(value, m_oSettings.PushBreakingNews, b => m_oSettings.PushBreakingNews = b);
    }

    public bool PushMyTopics
    {
        get => m_oSettings.PushMyTopics;
        set => Change(value, m_oSettings.PushMyTopics, b => m_oSettings.PushMyTopics = b);
    }

    /// <summary>
    /// Pushes for my topics need push approval and personalization.
    /// </summary>
    public bool PushMyTopicsEnabled => PushApproved && PersonalizationEnabled;

    public bool ShowPushForMultipleEditions => (m_oDataService.LoadAll<CEdition>()?.Count ?? 0) > 1;

    public string PushEditionInfo => Strings.PushForNewEdition;

    public ICommand PushEditionCommand => new Command(() => NavigateTo<CPushEditionViewModel, IViewModelBaseData>(null));
    #endregion

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        m_oSettings = m_oDataService.LoadFirst<CSettings>() ?? new CSettings { StartWithLiveNews = m_oConfiguration.AppLayout?.StartWithLiveNews ?? false };
        ISystem oSystem = DependencyService.Get<ISystem>();
        oSystem?.IsPushApproved().ContinueWith(oTask => PushApproved = oTask.Status == TaskStatus.RanToCompletion && oTask.Result);
    }

    /// <summary>
    /// Sets a setting and marks the settings as modified when the value differs.
    /// </summary>
    private void Change(bool bValue, bool bOldValue, Action<bool> dSet, [System.Runtime.CompilerServices.CallerMemberName] string strPropertyName = "")
    {
        if (bValue == bOldValue)
            return;
        dSet(bValue);
        m_bModified = true;
        NotifyPropertyChanged(strPropertyName);
        if (strPropertyName == nameof(PersonalizationEnabled))
        {
            NotifyPropertyChanged(nameof(HasMyTopicsTiles));
            NotifyPropertyChanged(nameof(HasLiveTiles));
            NotifyPropertyChanged(nameof(PushMyTopicsEnabled));
        }
    }

    protected override bool IsModified() => m_bModified;

    protected override void OnModified()
    {
        m_bModified = false;
        // The push editions are chosen on their own screen, which keeps them in the stored settings.
        m_oSettings.PushEditionIds = m_oDataService.LoadFirst<CSettings>()?.PushEditionIds ?? m_oSettings.PushEditionIds;
        m_oDataService.Save(m_oSettings);
    }
}
