/*
 * Reads the downloaded issues once in Initialize and exposes them together with HasNoContent,
 * which the IssueList setter re-announces. ShowIssueCommand opens the page reader for the tapped
 * issue, and a parameter that is not an issue does nothing. NotPermittedShortMessage picks its
 * text by login state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The loaded e-paper issues: the downloaded issues, newest first. A tap opens an issue's pages
/// as "My issues" does.
/// </summary>
public class CMyLoadedIssuesViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IDataService m_oDataService;
    private List<CIssue> m_oIssueList = new();

    public CMyLoadedIssuesViewModel(IPresenter oPresenter, IDataService oDataService) : base(oPresenter)
    {
        m_oDataService = oDataService;
    }

    public List<CIssue> IssueList
    {
        get => m_oIssueList;
        private set
        {
            SetProperty(ref m_oIssueList, value);
            NotifyPropertyChanged(nameof(HasNoContent));
        }
    }

    /// <summary>
    /// True for the empty list Initialize substitutes when the database returns null.
    /// </summary>
    public bool HasNoContent => IssueList.Count == 0;

    public NewsAppViewMode ViewMode => NewsAppViewMode.EPaperLoadedIssues;

    /// <summary>
    /// Logged-in users get the no-subscription text; everyone else gets the not-logged-in text.
    /// </summary>
    public string NotPermittedShortMessage => m_oDataService.LoggedIn() ? Strings.NoEPaperSubscriptionShortMessage : Strings.NotLoggedInEPaperShortMessage;

    /// <summary>
    /// A new Command object is built on each read of the property.
    /// </summary>
    public ICommand ShowIssueCommand => new Command(oParam =>
    {
        if (oParam is CIssue oIssue)
            NavigateTo<CEPaperPageViewModel, CEPaperPageViewModelData>(new CEPaperPageViewModelData(oIssue));
    });

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        IssueList = m_oDataService.GetDownloadedIssues(DateTime.MinValue) ?? new List<CIssue>();
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
