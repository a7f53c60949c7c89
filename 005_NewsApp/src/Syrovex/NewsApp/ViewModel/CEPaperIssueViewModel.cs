/*
 * Lists the e-paper editions from the database and the issues of the current edition, newest
 * first. It asks the e-paper downloader to fetch editions or issues when they are missing, older
 * than their period of validity, or a refresh is asked for. The downloader reports through three
 * callbacks registered under SubscriberId in Initialize and removed in Dispose, and each callback
 * reloads from the database. Every change of Wait updates MayRefresh and HasNoContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// "My issues": the editions to choose from and the issues of the chosen edition. Editions and
/// issues come from the database; the e-paper downloader fetches them from the server when they
/// are missing, out of date or a refresh is asked for, and reports back through its callbacks.
/// </summary>
public class CEPaperIssueViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IDataService m_oDataService;
    private readonly IEPaperDownloader m_oEPaperDownloader;

    private List<CEdition> m_oEditionList = new();
    private List<CIssue> m_oIssueList = new();
    private CEdition m_oCurrentEdition;
    private string m_strEdition = string.Empty;
    private string m_strEditionAccessibilityLabel = string.Empty;
    private bool m_bShowMenuIcon;
    private int m_nSelectedIssuePos;
    private bool m_bHasNoContent;
    private bool m_bIsLandscape;

    public CEPaperIssueViewModel(IPresenter oPresenter, IDataService oDataService, IEPaperDownloader oEPaperDownloader) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oEPaperDownloader = oEPaperDownloader;
        // Reacting to Wait here keeps MayRefresh and HasNoContent correct wherever Wait is set,
        // including inside the downloader callbacks.
        PropertyChanged += (oSender, oArgs) =>
        {
            if (oArgs.PropertyName == nameof(Wait))
            {
                NotifyPropertyChanged(nameof(MayRefresh));
                UpdateNoContent();
            }
        };
    }

    #region Bound properties
    public List<CEdition> EditionList
    {
        get => m_oEditionList;
        private set => SetProperty(ref m_oEditionList, value);
    }

    public List<CIssue> IssueList
    {
        get => m_oIssueList;
        private set => SetProperty(ref m_oIssueList, value);
    }

    public CEdition CurrentEdition => m_oCurrentEdition;

    public string Edition
    {
        get => m_strEdition;
        private set => SetProperty(ref m_strEdition, value);
    }

    public string EditionAccessibilityLabel
    {
        get => m_strEditionAccessibilityLabel;
        private set => SetProperty(ref m_strEditionAccessibilityLabel, value);
    }

    /// <summary>
    /// The edition menu is offered only when there is more than one edition to choose from.
    /// </summary>
    public bool ShowMenuIcon
    {
        get => m_bShowMenuIcon;
        private set => SetProperty(ref m_bShowMenuIcon, value);
    }

    public bool MayRefresh => !Wait;

    public int SelectedIssuePos
    {
        get => m_nSelectedIssuePos;
        set => SetProperty(ref m_nSelectedIssuePos, value);
    }

    public string NoContentTitle => Strings.EPaper;

    public string NoContentMessage => Strings.EPaperNoContent;

    public bool HasNoContent
    {
        get => m_bHasNoContent;
        private set => SetProperty(ref m_bHasNoContent, value);
    }

    public bool IsLandscape
    {
        get => m_bIsLandscape;
        set => SetProperty(ref m_bIsLandscape, value);
    }

    /// <summary>
    /// A logged-in user is told about a missing subscription; anyone else is told to log in.
    /// </summary>
    public string NotPermittedShortMessage => m_oDataService.LoggedIn() ? Strings.NoEPaperSubscriptionShortMessage : Strings.NotLoggedInEPaperShortMessage;
    #endregion

    #region Commands
    /// <summary>
    /// Fetches the editions again; their issues follow once the editions are in.
    /// </summary>
    public ICommand RefreshCommand => new Command(() =>
    {
        // Wait stays set through both fetches: OnEditionsUpdated starts the issue fetch, and
        // OnIssueUpdateFinished clears Wait.
        Wait = true;
        m_oEPaperDownloader.UpdateEditions(true, false);
    });

    /// <summary>
    /// Parameter: the id of the edition to show. It becomes the active edition.
    /// </summary>
    public ICommand EditionSelectedCommand => new Command<int>(kEditionId => SelectEdition(kEditionId));

    public ICommand ShowIssueCommand => new Command(oParam =>
    {
        if (oParam is CIssue oIssue)
            NavigateTo<CEPaperPageViewModel, CEPaperPageViewModelData>(new CEPaperPageViewModelData(oIssue));
    });

    /// <summary>
    /// A permanent issue is kept when old issues are deleted; the command toggles the mark.
    /// </summary>
    public ICommand PermanentCommand => new Command(oParam =>
    {
        if (oParam is CIssue oIssue)
        {
            oIssue.Permanent = !oIssue.Permanent;
            m_oDataService.Save(oIssue);
        }
    });

    public ICommand SupplementsTapped => new Command(oParam =>
    {
        if (oParam is CIssue oIssue)
            NavigateTo<CSupplementsViewModel, CSupplementsViewModelData>(new CSupplementsViewModelData(oIssue));
    });
    #endregion

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        // Callbacks are registered before any fetch starts below, so no report is missed.
        m_oEPaperDownloader.RegisterEditionsUpdatedCallback(SubscriberId, OnEditionsUpdated);
        m_oEPaperDownloader.RegisterIssueUpdateFinishedCallback(SubscriberId, OnIssueUpdateFinished);
        m_oEPaperDownloader.RegisterIssueUpdatedCallback(SubscriberId, OnIssueUpdated);

        LoadEditions();
        // When no edition is stored, or the edition list is older than its period of validity, the
        // editions are fetched first and the issues follow from OnEditionsUpdated. Otherwise the
        // stored issues are shown at once, and fetched only when none are stored or they are out
        // of date.
        if (m_oCurrentEdition == null || IsOutdated(m_oDataService.LoadFirst<CSystem>()?.EPaperEditionLastUpdate, AppConstants.EPaperEditionsPeriodOfValidity))
        {
            Wait = true;
            m_oEPaperDownloader.UpdateEditions(false, false);
        }
        else
        {
            LoadIssues();
            if (IssueList.Count == 0 || IsOutdated(m_oCurrentEdition.LastIssueUpdate, AppConstants.EPaperIssuePeriodOfValidity))
                UpdateIssues();
        }
    }

    public override void Dispose()
    {
        m_oEPaperDownloader.UnregisterEditionsUpdatedCallback(SubscriberId);
        m_oEPaperDownloader.UnregisterIssueUpdateFinishedCallback(SubscriberId);
        m_oEPaperDownloader.UnregisterIssueUpdatedCallback(SubscriberId);
        base.Dispose();
    }

    /// <param name="nPeriodOfValidity">minutes</param>
    private static bool IsOutdated(DateTime? dtmLastUpdate, int nPeriodOfValidity)
    {
        // A missing date always counts as outdated; with a validity of 60 minutes, an update 90
        // minutes ago is outdated and one 30 minutes ago is not.
        return dtmLastUpdate == null || DateTime.Now - dtmLastUpdate.Value > TimeSpan.FromMinutes(nPeriodOfValidity);
    }

    /// <summary>
    /// The active edition stays chosen; without one the first edition is taken.
    /// </summary>
    private void LoadEditions()
    {
        List<CEdition> oEditions = m_oDataService.LoadAll<CEdition>() ?? new List<CEdition>();
        // The first edition marked active wins; with none marked, the first stored one is used,
        // and an empty database leaves no current edition.
        m_oCurrentEdition = oEditions.FirstOrDefault(oEdition => oEdition.IsActive) ?? oEditions.FirstOrDefault();
        EditionList = oEditions;
        ShowMenuIcon = oEditions.Count > 1;
        // The display name is preferred; the plain name is used when it is null or empty.
        Edition = m_oCurrentEdition == null ? string.Empty : (string.IsNullOrEmpty(m_oCurrentEdition.DisplayName) ? m_oCurrentEdition.Name : m_oCurrentEdition.DisplayName);
        EditionAccessibilityLabel = m_oCurrentEdition == null ? string.Empty : $"{Strings.SelectedEditionAccessibilityLabel} {Edition}";
        // CurrentEdition has no setter, so its change is announced by hand.
        NotifyPropertyChanged(nameof(CurrentEdition));
    }

    /// <summary>
    /// The newest issue comes first.
    /// </summary>
    private void LoadIssues()
    {
        // Without a current edition the list is empty and no database query is made.
        List<CIssue> oIssues = m_oCurrentEdition == null
            ? new List<CIssue>()
            : m_oDataService.LoadWithFilter<CIssue>(nameof(CIssue.EditionId), m_oCurrentEdition.Id) ?? new List<CIssue>();
        IssueList = oIssues.OrderByDescending(oIssue => oIssue.PubDate).ToList();
        // A position past the end falls back to the first issue: with 5 issues, position 7 becomes
        // 0.
        if (SelectedIssuePos >= IssueList.Count)
            SelectedIssuePos = 0;
        UpdateNoContent();
    }

    private void UpdateIssues()
    {
        if (m_oCurrentEdition == null)
            return;
        // Without a current edition, no fetch starts and Wait is left unchanged.
        Wait = true;
        m_oEPaperDownloader.UpdateIssues(true, false, false, m_oCurrentEdition.Id);
    }

    private void UpdateNoContent()
    {
        // The placeholder shows only once loading has stopped, so an empty list during a fetch
        // isn't reported as no content.
        HasNoContent = !Wait && IssueList.Count == 0;
    }

    private void SelectEdition(int kEditionId)
    {
        CEdition oEdition = EditionList.FirstOrDefault(oItem => oItem.Id == kEditionId);
        if (oEdition == null)
            return;
        // Only editions whose active mark changes are saved: if A was active and B is chosen, A is
        // saved as inactive and B as active, and the rest are not written.
        foreach (CEdition oItem in EditionList.Where(oItem => oItem.IsActive != (oItem == oEdition)))
        {
            oItem.IsActive = oItem == oEdition;
            m_oDataService.Save(oItem);
        }
        // Reloading makes the newly active edition current; its stored issues appear at once, from
        // the first, while a fresh fetch runs.
        LoadEditions();
        SelectedIssuePos = 0;
        LoadIssues();
        UpdateIssues();
    }

    private void OnEditionsUpdated(bool bSuccess)
    {
        // Editions are reloaded from the database whatever the success flag says. With a current
        // edition, Wait stays set and its issues are fetched; otherwise Wait ends and the empty
        // issue list is shown.
        LoadEditions();
        if (m_oCurrentEdition != null)
        {
            UpdateIssues();
        }
        else
        {
            Wait = false;
            LoadIssues();
        }
    }

    private void OnIssueUpdateFinished(int kEditionId, int nIssueCount)
    {
        // Reports for other editions are ignored; without a current edition, every report reloads
        // the issues and clears Wait.
        if (m_oCurrentEdition != null && kEditionId != m_oCurrentEdition.Id)
            return;
        LoadIssues();
        Wait = false;
    }

    /// <summary>
    /// An issue of the shown edition changed (e.g. its cover thumbnail arrived).
    /// </summary>
    private void OnIssueUpdated(CIssue oIssue)
    {
        // Issues of other editions are ignored, and with no current edition none matches.
        if (oIssue != null && oIssue.EditionId == m_oCurrentEdition?.Id)
            LoadIssues();
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
