/*
 * Collects debug actions as commands for the debug screen: navigation to the information and test
 * screens, deletion of stored e-paper and live-news data with their files, stress tests, a debug
 * log file, app rating requests, exception tests and a request-queue ping. Commands are created
 * anew on each property read, and each one reads the settings properties at the moment it runs.
 * Files are removed through DeleteFile, which ignores empty or missing paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The debug screen: information screens (files, cookies, database), deleting stored content,
/// stress tests, the debug log, test pages for the in-app browser, video and PDF views, app-store
/// rating, crash tests and the switches for the e-paper's test modes.
/// </summary>
public class CDebugViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IDataService m_oDataService;
    private readonly IRestService m_oRestService;
    private readonly IRequestService m_oRequestService;
    private readonly IConfiguration m_oConfiguration;
    private readonly IEPaperDownloader m_oEPaperDownloader;
    private bool m_bIsLandscape;

    /// <summary>
    /// The debug log: a file in the app's data folder that the log commands fill, show and clear.
    /// </summary>
    public static string DebugLogPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "debug.log");

    public CDebugViewModel(IPresenter oPresenter, IDataService oDataService, IRestService oRestService, IRequestService oRequestService, IConfiguration oConfiguration, IEPaperDownloader oEPaperDownloader) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oRestService = oRestService;
        m_oRequestService = oRequestService;
        m_oConfiguration = oConfiguration;
        m_oEPaperDownloader = oEPaperDownloader;
    }

    public bool IsLandscape
    {
        get => m_bIsLandscape;
        set => SetProperty(ref m_bIsLandscape, value);
    }

    #region Settings
    /// <summary>
    /// These are plain auto-properties without change notification, so values set in code don't
    /// reach bound controls. The commands below read the test URLs, the toolbar switch and the
    /// issue count when they run.
    /// </summary>
    public bool KeepAllEPaperIssues { get; set; }
    public bool AutoRotatePageViewPortrait { get; set; }
    public int AutoRotatePageViewPortraitInterval { get; set; } = 5;
    public bool AutoRotatePageViewLandscape { get; set; }
    public int AutoRotatePageViewLandscapeInterval { get; set; } = 5;
    public bool AutoRotateStoryView { get; set; }
    public int AutoRotateStoryViewInterval { get; set; } = 5;
    public int EPaperStressTestNumberOfIssues { get; set; } = 3;
    public int EPaperPageStressTestRuns { get; set; } = 10;
    public int EPaperStoryStressTestRuns { get; set; } = 10;
    public bool CreateAllStoryHtmlAtOnce { get; set; }
    public string InAppBrowserTestUrl { get; set; } = string.Empty;
    public bool InAppBrowserWithNavigationToolbar { get; set; } = true;
    public string VideoPlayerTestUrl { get; set; } = string.Empty;
    public bool PushNotificationsTestMode { get; set; }

    public long MaxParallelDownloads
    {
        get => m_oRestService.MaxParallelDownloads;
        set
        {
            // Only a positive value that differs from the current one is passed on and announced;
            // zero or a negative number keeps the current limit.
            if (m_oRestService.MaxParallelDownloads != value && value > 0)
            {
                m_oRestService.MaxParallelDownloads = value;
                NotifyPropertyChanged();
            }
        }
    }
    #endregion

    #region Information
    public ICommand TraceCommand => new Command(() =>
    {
        // A null list from the data service counts as 0.
        CNewsTool.WriteLine($"Editions {m_oDataService.LoadAll<CEdition>()?.Count ?? 0}, issues {m_oDataService.LoadAll<CIssue>()?.Count ?? 0}, pages {m_oDataService.LoadAll<CPage>()?.Count ?? 0}, logged in {m_oDataService.LoggedIn()}, controller {m_oConfiguration.Infrastructure?.ControllerUrl}", false);
    });

    /// <summary>
    /// The same info screen serves both files and database rows; the data object picks files here.
    /// </summary>
    public ICommand FileInfoCommand => new Command(() => NavigateTo<CDebugDbInfoViewModel, CDebugDbInfoViewModelData>(new CDebugDbInfoViewModelData(DebugInfoType.FileInfo)));

    public ICommand AverageFileSizeCommand => new Command(() => NavigateTo<CAverageFileSizeViewModel, IViewModelBaseData>(null));

    /// <summary>
    /// Shows the size of the stored e-paper files (page PDFs and thumbnails).
    /// </summary>
    public ICommand EPaperFileSizeCommand => new Command(() =>
    {
        // Both paths of each page are counted, and empty paths or files no longer on disk are
        // skipped; for example, a 2,000,000-byte PDF and a 50,000-byte thumbnail add up to
        // 2,050,000 bytes.
        long nBytes = (m_oDataService.LoadAll<CPage>() ?? new List<CPage>())
            .SelectMany(oPage => new[] { oPage.PdfPath, oPage.ThumbPath })
            .Where(strPath => !string.IsNullOrEmpty(strPath) && File.Exists(strPath))
            .Sum(strPath => new FileInfo(strPath).Length);
        ShowText($"{Resources.Strings.EPaperFileSize}: {new Converter.CFileSizeConverter().Convert(nBytes, typeof(string), null, null)}");
    });

    public ICommand ViewCookiesCommand => new Command(() => NavigateTo<CDebugCookieViewModel, IViewModelBaseData>(null));

    public ICommand ShowDownloadProcessesCommand => new Command(() => NavigateTo<CDebugDownloadViewModel, IViewModelBaseData>(null));
    #endregion

    #region Deleting
    public ICommand DeleteIssueThumbnailsCommand => new Command(() =>
    {
        List<CIssue> oIssues = m_oDataService.LoadAll<CIssue>() ?? new List<CIssue>();
        foreach (CIssue oIssue in oIssues)
        {
            DeleteFile(oIssue.CoverThumbPath);
            // Paths are cleared so that no issue points at a deleted file, and all issues are
            // written back in one UpdateAll call.
            oIssue.CoverThumbPath = string.Empty;
        }
        m_oDataService.UpdateAll(oIssues);
    });

    public ICommand DeletePagePdfCommand => new Command(() =>
    {
        List<CPage> oPages = m_oDataService.LoadAll<CPage>() ?? new List<CPage>();
        foreach (CPage oPage in oPages)
        {
            DeleteFile(oPage.PdfPath);
            oPage.PdfPath = string.Empty;
            // Downloaded is reset together with the path, so the page counts as not downloaded.
            oPage.Downloaded = false;
        }
        m_oDataService.UpdateAll(oPages);
    });

    public ICommand DeleteIssuesCommand => new Command(() =>
    {
        // Files are removed first, because their paths are lost once the page rows are deleted.
        foreach (CPage oPage in m_oDataService.LoadAll<CPage>() ?? new List<CPage>())
        {
            DeleteFile(oPage.PdfPath);
            DeleteFile(oPage.ThumbPath);
        }
        m_oDataService.DeleteAll<CPage>();
        m_oDataService.DeleteAll<CIssue>();
    });

    public ICommand DeleteLiveNewsCommand => new Command(() =>
    {
        m_oDataService.DeleteAll<CLiveNewsStory>();
        m_oDataService.DeleteAll<CImage>();
    });

    /// <summary>
    /// Deletes the stored story style sheets (*.css in the app's data folder).
    /// </summary>
    public ICommand DeleteStoryCssCommand => new Command(() =>
    {
        // Only the top level of the folder is searched.
        string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        if (Directory.Exists(strFolder))
            foreach (string strFile in Directory.GetFiles(strFolder, "*.css"))
                DeleteFile(strFile);
    });
    #endregion

    #region Stress tests and log
    /// <summary>
    /// Fetches editions and issues again, as often as the number of issues says.
    /// </summary>
    public ICommand StressTestEPaperCommand => new Command(() =>
    {
        // Math.Max guarantees at least one run: a count of 0 or less still runs once, and 3 runs
        // three times.
        for (int nRun = 0; nRun < Math.Max(1, EPaperStressTestNumberOfIssues); nRun++)
            m_oEPaperDownloader.UpdateEditions(true, false);
    });

    public ICommand StressTestLogCommand => new Command(() =>
    {
        // Each of the 1000 lines goes to the app's output and is appended to the log file.
        for (int nLine = 0; nLine < 1000; nLine++)
            WriteLog($"Stress test line {nLine}");
    });

    /// <summary>
    /// Clearing deletes the whole file; the next log line creates it again.
    /// </summary>
    public ICommand ClearLogCommand => new Command(() => DeleteFile(DebugLogPath));

    /// <summary>
    /// A missing log shows an empty text.
    /// </summary>
    public ICommand ShowDebugLog => new Command(() => ShowText(File.Exists(DebugLogPath) ? File.ReadAllText(DebugLogPath) : string.Empty));

    /// <summary>
    /// The round-trip "O" format gives a full timestamp, so each added line differs.
    /// </summary>
    public ICommand AddFileCommand => new Command(() => WriteLog($"File added {DateTime.Now:O}"));
    #endregion

    #region Test views
    public ICommand OpenInAppBrowserCommand => new Command(() =>
    {
        // An empty or blank test URL does nothing.
        if (!string.IsNullOrWhiteSpace(InAppBrowserTestUrl))
            NavigateTo<CWebBrowserViewModel, CWebBrowserViewModelData>(new CWebBrowserViewModelData(InAppBrowserTestUrl, InAppBrowserWithNavigationToolbar));
    });

    public ICommand OpenDebugVideoViewCommand => new Command(() =>
    {
        if (!string.IsNullOrWhiteSpace(VideoPlayerTestUrl))
            NavigateTo<CVideoViewModel, CVideoViewModelData>(new CVideoViewModelData(new CVideo { VideoUrl = VideoPlayerTestUrl, Heading = VideoPlayerTestUrl }));
    });

    /// <summary>
    /// Opens the pages of the newest downloaded issue.
    /// </summary>
    public ICommand OpenDebugPdfViewCommand => new Command(() =>
    {
        // Only downloaded issues qualify, and the one with the newest PubDate is taken; with none,
        // nothing opens.
        CIssue oIssue = (m_oDataService.LoadAll<CIssue>() ?? new List<CIssue>()).Where(oItem => oItem.Downloaded).OrderByDescending(oItem => oItem.PubDate).FirstOrDefault();
        if (oIssue != null)
            NavigateTo<CEPaperPageViewModel, CEPaperPageViewModelData>(new CEPaperPageViewModelData(oIssue));
    });

    public ICommand RequestAppStoreRatingCommand => new Command(() =>
    {
        // Asks only when the configuration allows ratings, and a missing infrastructure section
        // counts as not allowed. The forced variant below skips this check.
        if (m_oConfiguration.Infrastructure?.RequestAppRating == true)
            DependencyService.Get<IAppRating>()?.RequestAppRating();
    });

    public ICommand ForceRequestAppStoreRatingCommand => new Command(() => DependencyService.Get<IAppRating>()?.RequestAppRating());

    public ICommand AppExceptionCommand => new Command(() =>
    {
        try
        {
            // The exception is thrown and caught at once, so only its text is logged and the app
            // keeps running.
            throw new InvalidOperationException("Debug: app exception");
        }
        catch (Exception oException)
        {
            CNewsTool.WriteLine(oException.ToString(), false);
        }
    });

    /// <summary>
    /// Crashes the app on purpose (to test crash reporting).
    /// </summary>
    public ICommand AppCrashCommand => new Command(() => Task.Run(() => throw new InvalidOperationException("Debug: app crash")).Wait());

    public ICommand RequestServiceTestCommand => new Command(() =>
    {
        // The ping is queued first and the queue then run, so the request goes out through the
        // pending-request path.
        m_oRequestService.Request(m_oConfiguration.Infrastructure?.ControllerUrl, RequestAction.Ping);
        m_oRequestService.ExecutePendingRequestsInQueue();
    });
    #endregion

    /// <summary>
    /// Each text result, such as the file size or the log, is shown on the simple text screen.
    /// </summary>
    private void ShowText(string strText) => NavigateTo<CSimpleTextViewModel, CSimpleTextViewModelData>(new CSimpleTextViewModelData(strText));

    private static void WriteLog(string strLine)
    {
        CNewsTool.WriteLine(strLine, true);
        // AppendAllText creates the log file when it doesn't exist yet.
        File.AppendAllText(DebugLogPath, strLine + Environment.NewLine);
    }

    private static void DeleteFile(string strPath)
    {
        if (!string.IsNullOrEmpty(strPath) && File.Exists(strPath))
            File.Delete(strPath);
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
