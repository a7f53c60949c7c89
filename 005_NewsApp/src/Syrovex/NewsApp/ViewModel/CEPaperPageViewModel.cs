/*
 * Shows one issue's pages as a list of PDF page entries plus a thumbnail list, both built from the
 * same database query sorted by page number. Initialize subscribes to the downloader's page-loaded
 * report, then builds the lists. For an issue not yet downloaded, it also sets Wait, subscribes to
 * download completion and starts the download. Each arriving page PDF updates its entry in place,
 * the finished download rebuilds both lists and clears Wait, and Dispose drops both subscriptions
 * by SubscriberId.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The page reader of one issue: a PDF per page in a carousel and, as the layout asks, a bar of
/// page thumbnails. Pages come from the database; an issue not yet downloaded is fetched by the
/// e-paper downloader, which reports each page's PDF when it is in.
/// </summary>
public class CEPaperPageViewModel : CMvvmBaseViewModel<CEPaperPageViewModelData>
{
    /// <summary>
    /// Size of one thumbnail in the page bar.
    /// </summary>
    private const double c_dblThumbPageWidth = 60;
    private const double c_dblThumbPageHeight = 100;

    private readonly IDataService m_oDataService;
    private readonly IEPaperDownloader m_oEPaperDownloader;
    private readonly IConfiguration m_oConfiguration;

    private List<CPdfPage> m_oPdfPageList = new();
    private List<CPage> m_oPageThumbList = new();
    /// <summary>
    /// Carousel position into PdfPageList; it is not clamped, so CurrentPageNo does its own range
    /// check.
    /// </summary>
    private int m_nPdfPageIndex;
    private bool m_bThumbsVisible;

    public CEPaperPageViewModel(IPresenter oPresenter, IDataService oDataService, IEPaperDownloader oEPaperDownloader, IConfiguration oConfiguration) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oEPaperDownloader = oEPaperDownloader;
        m_oConfiguration = oConfiguration;
    }

    public List<CPdfPage> PdfPageList
    {
        get => m_oPdfPageList;
        private set => SetProperty(ref m_oPdfPageList, value);
    }

    public List<CPage> PageThumbList
    {
        get => m_oPageThumbList;
        private set => SetProperty(ref m_oPageThumbList, value);
    }

    public int PdfPageIndex
    {
        get => m_nPdfPageIndex;
        set
        {
            if (SetProperty(ref m_nPdfPageIndex, value))
                NotifyPropertyChanged(nameof(CurrentPageNo));
        }
    }

    /// <summary>
    /// An index out of range yields 0: with 3 pages, index 3 or -1 gives 0, while index 2 gives the
    /// third page's number.
    /// </summary>
    public int CurrentPageNo => PdfPageList.Count > PdfPageIndex && PdfPageIndex >= 0 ? PdfPageList[PdfPageIndex].PageNo : 0;

    public bool UsePageThumbsBar => m_oConfiguration?.AppLayout?.UsePageThumbsBar ?? false;

    public bool ThumbsVisible
    {
        get => m_bThumbsVisible;
        set
        {
            if (SetProperty(ref m_bThumbsVisible, value))
                NotifyPropertyChanged(nameof(ThumbPageHeight));
        }
    }

    /// <summary>
    /// The thumbnail row takes no height while it is hidden.
    /// </summary>
    public double ThumbPageHeight => ThumbsVisible ? c_dblThumbPageHeight : 0;

    public double ThumbPageWidth => c_dblThumbPageWidth;

    public override void Initialize(CEPaperPageViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        // Thumbnails start shown only if the layout uses the bar; ThumbsVisible can still be
        // toggled later.
        ThumbsVisible = UsePageThumbsBar;
        // Subscribed before the first LoadPages and before the download below starts, so no page
        // report from that download is missed; a report for a page not yet listed triggers a
        // reload.
        m_oEPaperDownloader.RegisterPagePdfLoadedCallback(SubscriberId, OnPagePdfLoaded);
        LoadPages();
        // An issue already downloaded is shown from the database alone, with no Wait and no
        // download.
        if (!oViewModelData.Issue.Downloaded)
        {
            Wait = true;
            m_oEPaperDownloader.RegisterIssueDownloadFinishedCallback(SubscriberId, OnIssueDownloadFinished);
            m_oEPaperDownloader.DownloadIssue(oViewModelData.Issue);
        }
    }

    public override void Dispose()
    {
        // Both are unregistered even for an issue already downloaded, whose download-finished
        // callback was never registered.
        m_oEPaperDownloader.UnregisterPagePdfLoadedCallback(SubscriberId);
        m_oEPaperDownloader.UnregisterIssueDownloadFinishedCallback(SubscriberId);
        base.Dispose();
    }

    private void LoadPages()
    {
        // A null result counts as no pages; sorting keeps both lists in page order whatever order
        // the query returns.
        List<CPage> oPages = (m_oDataService.GetIssuePages(ViewModelData.Issue.Id) ?? new List<CPage>()).OrderBy(oPage => oPage.PageNo).ToList();
        // Every entry carries the highest page number, e.g. pages 1 to 24 all get LastPageNo 24.
        int nLastPageNo = oPages.Count == 0 ? 0 : oPages.Max(oPage => oPage.PageNo);
        PageThumbList = oPages;
        PdfPageList = oPages.Select(oPage => new CPdfPage
        {
            Path = oPage.PdfPath,
            PageNo = oPage.PageNo,
            LastPageNo = nLastPageNo,
            PageLoaded = !string.IsNullOrEmpty(oPage.PdfPath) && File.Exists(oPage.PdfPath)
        }).ToList();
        // PdfPageIndex is kept across reloads, so the page number under it must be read again from
        // the new list.
        NotifyPropertyChanged(nameof(CurrentPageNo));
    }

    private void OnPagePdfLoaded(int kIssueId, CPage oPage)
    {
        // Reports for another issue are ignored.
        if (kIssueId != ViewModelData.Issue.Id)
            return;
        CPdfPage oPdfPage = PdfPageList.FirstOrDefault(oItem => oItem.PageNo == oPage.PageNo);
        // A page not yet listed is picked up by rebuilding both lists from the database instead of
        // patching one entry.
        if (oPdfPage == null)
        {
            LoadPages();
            return;
        }
        // The existing entry is changed in place; the list object itself is not replaced.
        oPdfPage.Path = oPage.PdfPath;
        oPdfPage.PageLoaded = true;
    }

    private void OnIssueDownloadFinished(CIssue oIssue, int nPageCount)
    {
        // A null issue or another issue's id is ignored.
        if (oIssue?.Id != ViewModelData.Issue.Id)
            return;
        LoadPages();
        // Wait is cleared only after the lists hold every downloaded page.
        Wait = false;
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
