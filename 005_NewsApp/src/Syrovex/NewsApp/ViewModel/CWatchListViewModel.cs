/*
 * Shows the stories marked as on the watch list, merging live news stories and print stories
 * loaded from the data service, depending on which app features are enabled. LoadWatchList
 * rebuilds the list each time the page appears and on refresh, and sets the empty flag from the
 * resulting count. Removing a story clears its watch list flag, saves the story and reports the
 * removal through CRestTool. Selecting a story navigates to the story view with the whole list and
 * the chosen id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

public class CWatchListViewModel : CMvvmBaseViewModel<CWatchListViewModelData>
{
    private readonly IDataService m_oDataService;
    private readonly IAnalyticsService m_oAnalyticsService;
    private List<CStory> m_oWatchList = new();
    private CStory? m_oSelectedStory;
    private bool m_bIsWatchlistEmpty;

    public CWatchListViewModel(IPresenter oPresenter, IDataService oDataService, IAnalyticsService oAnalyticsService) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oAnalyticsService = oAnalyticsService;
    }

    public List<CStory> WatchList
    {
        get => m_oWatchList;
        set
        {
            SetProperty(ref m_oWatchList, value);
            NotifyPropertyChanged(nameof(IsWatchlistEmpty));
        }
    }

    public CStory? SelectedStory
    {
        get => m_oSelectedStory;
        set => SetProperty(ref m_oSelectedStory, value);
    }
        
    public bool IsWatchlistEmpty
    {
        get => m_bIsWatchlistEmpty;
        set => SetProperty(ref m_bIsWatchlistEmpty, value);
    }

    /// <summary>
    /// Returns LiveNewsWatchlist unless view model data exists and turns view modes off. Before
    /// Initialize there is no data, so the mode is still reported.
    /// </summary>
    public NewsAppViewMode? ViewMode
    {
        get
        {
            NewsAppViewMode? eViewMode = null;
            if (ViewModelData == null || ViewModelData.SupportsViewMode)
                eViewMode = NewsAppViewMode.LiveNewsWatchlist;
            return eViewMode;
        }
    }

    /// <summary>
    /// Passes the whole current list along with the selected id, so the story view receives the
    /// watch list as context and not just one story. Parameters that are not a CStory are ignored.
    /// </summary>
    public ICommand StorySelectedCommand => new Command(oParam =>
    {
        if (oParam is CStory story)
        {
            NavigateTo<CStoryViewModel, CStoryViewModelData>(new CStoryViewModelData(WatchList, story.Id));
        }
    }, _ => true);

    /// <summary>
    /// The list is reassigned through the property so change notification is raised, and the empty
    /// flag is recomputed from the new list. For example, removing the only story leaves Count at
    /// 0, so IsWatchlistEmpty becomes true.
    /// </summary>
    public ICommand RemoveCommand => new Command(oParam =>
    {
        if (oParam is CStory story)
        {
            WatchList = WatchList.RemoveItem(story);
            story.OnWatchList = false;
            m_oDataService.SaveStory(story);
            IsWatchlistEmpty = WatchList.Count == 0;
            CRestTool.RemoveFromWatchList(story.GetLogType(), story.Id);
        }
    }, _ => true);

    /// <summary>
    /// IsRefreshing is reset in finally, so the refreshing state clears even when LoadWatchList
    /// throws.
    /// </summary>
    public ICommand RefreshCommand => new Command(oParam =>
    {
        IsRefreshing = true;
        try
        {
            LoadWatchList();
        }
        finally
        {
            IsRefreshing = false;
        }
    }, _ => true);

    /// <summary>
    /// Queries each enabled story type with the filter OnWatchList = "1", casts the results to
    /// CStory and appends them, live news first and print stories after. If neither feature is
    /// enabled, the list is empty and IsWatchlistEmpty becomes true. Wait is cleared in finally, so
    /// a failing query does not leave the busy state set.
    /// </summary>
    public void LoadWatchList()
    {
        Wait = true;
        try
        {
            List<CStory> oWatchlist = new();
            if (CNewsApp.NewsEnabled)
                oWatchlist.AddRange(m_oDataService.LoadWithFilter<CLiveNewsStory>("OnWatchList", "1".ToSqlObjectList()).Cast<CStory>().ToList());

            if (CNewsApp.EPaperEnabled)
                oWatchlist.AddRange(m_oDataService.LoadWithFilter<CPrintStory>("OnWatchList", "1".ToSqlObjectList()).Cast<CStory>().ToList());
                
            WatchList = oWatchlist;
            IsWatchlistEmpty = WatchList.Count == 0;
        }      
        finally
        {
            Wait = false;
        }
    }

    public override void Initialize(CWatchListViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
    }

    /// <summary>
    /// Reloads on every appearance, so the list reflects watch list flags saved since the page was
    /// last shown.
    /// </summary>
    public override void OnAppearing()
    {
        base.OnAppearing();
        LoadWatchList();
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
