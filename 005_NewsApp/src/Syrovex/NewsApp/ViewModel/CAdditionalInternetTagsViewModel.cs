/*
 * Keeps the user's chosen internet tags in an observable list filled from the database, and
 * searches the server for more as the filter text changes. Each new filter starts a search, and
 * its results leave out tags already chosen. Selecting a result saves it to the database, adds it
 * to the list and removes it from the results. Wait is set while a request runs and cleared by
 * each of its three callbacks.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Further internet tags of interest: a search (from three characters) on the server, and the
/// list of chosen tags, kept in the database. Choosing a search result adds it.
/// </summary>
public class CAdditionalInternetTagsViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private const int c_nMinSearchLength = 3;

    private readonly IRestService m_oRestService;
    private readonly ILoginService m_oLoginService;
    private readonly IConfiguration m_oConfiguration;
    private readonly IDataService m_oDataService;
    private string m_strFilter = string.Empty;
    private List<CInternetTag> m_oSearchResultList = new();
    private CInternetTag m_oSelectedSearchResult;

    public CAdditionalInternetTagsViewModel(IPresenter oPresenter, IRestService oRestService, ILoginService oLoginService, IConfiguration oConfiguration, IDataService oDataService) : base(oPresenter)
    {
        m_oRestService = oRestService;
        m_oLoginService = oLoginService;
        m_oConfiguration = oConfiguration;
        m_oDataService = oDataService;
    }

    public ObservableCollection<CInternetTag> InternetTagList { get; } = new();

    public List<CInternetTag> SearchResultList
    {
        get => m_oSearchResultList;
        private set => SetProperty(ref m_oSearchResultList, value);
    }

    public string Filter
    {
        get => m_strFilter;
        set
        {
            // A null filter is stored as empty, and only a real change starts a search, so setting
            // the same text twice sends one request.
            if (SetProperty(ref m_strFilter, value ?? string.Empty))
                Search();
        }
    }

    public CInternetTag SelectedSearchResult
    {
        get => m_oSelectedSearchResult;
        set
        {
            // Clearing the selection to null adds nothing.
            if (SetProperty(ref m_oSelectedSearchResult, value) && value != null)
                AddTag(value);
        }
    }

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        foreach (CInternetTag oTag in m_oDataService.LoadAll<CInternetTag>() ?? new List<CInternetTag>())
            InternetTagList.Add(oTag);
    }

    private void Search()
    {
        // Leading and trailing spaces don't count: " ab " trims to two characters, below the
        // minimum of three, so the results are emptied and no request is sent.
        if (Filter.Trim().Length < c_nMinSearchLength)
        {
            SearchResultList = new List<CInternetTag>();
            return;
        }
        Wait = true;
        m_oRestService.Request<List<CInternetTag>>(m_oLoginService, m_oConfiguration.Infrastructure?.ControllerUrl, false, RequestAction.SearchInternetTags,
            oTags =>
            {
                // Tags are compared by Id, so a result whose Id is already in the chosen list is
                // dropped; a null answer gives an empty list.
                SearchResultList = (oTags ?? new List<CInternetTag>()).Where(oTag => InternetTagList.All(oChosen => oChosen.Id != oTag.Id)).ToList();
                Wait = false;
            },
            eAction => Wait = false,
            strError => { Wait = false; CNewsTool.WriteLine(strError, false); },
            new CRequestParam("strSearch", Filter.Trim()));
    }

    private void AddTag(CInternetTag oTag)
    {
        if (InternetTagList.All(oChosen => oChosen.Id != oTag.Id))
        {
            m_oDataService.Save(oTag);
            InternetTagList.Add(oTag);
        }
        // The chosen result leaves the results by reference, even when a tag with its Id was
        // already chosen and nothing new was saved.
        SearchResultList = SearchResultList.Where(oResult => oResult != oTag).ToList();
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
