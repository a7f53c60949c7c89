/*
 * Builds a searchable debug list of either row counts for five database tables or every file under
 * the app's local data folder with its size. The full list is loaded once on initialization. Each
 * filter change or removal rebuilds the shown list from it. A file entry can be deleted from disk,
 * and an image file opened in the simple image view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Debug: the content of the database (rows per table) or the app's files, filtered by a search
/// text. A file entry can be deleted, an image file shown.
/// </summary>
public class CDebugDbInfoViewModel : CMvvmBaseViewModel<CDebugDbInfoViewModelData>
{
    /// <summary>
    /// The extension is lower-cased before the comparison, so ".PNG" also counts as an image.
    /// </summary>
    private static readonly string[] s_astrImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".svg" };

    private readonly IDataService m_oDataService;
    /// <summary>
    /// Holds the unfiltered entries; DbInfoList is a fresh list derived from this one each time the
    /// filter is applied.
    /// </summary>
    private List<CDebugInfo> m_oAllInfos = new();
    private List<CDebugInfo> m_oDbInfoList = new();
    private string m_strFilter = string.Empty;
    private CDebugInfo m_oSelectedDbInfo;

    public CDebugDbInfoViewModel(IPresenter oPresenter, IDataService oDataService) : base(oPresenter)
    {
        m_oDataService = oDataService;
    }

    public List<CDebugInfo> DbInfoList
    {
        get => m_oDbInfoList;
        private set => SetProperty(ref m_oDbInfoList, value);
    }

    public string Filter
    {
        get => m_strFilter;
        set
        {
            if (SetProperty(ref m_strFilter, value ?? string.Empty))
                ApplyFilter();
        }
    }

    public CDebugInfo SelectedDbInfo
    {
        get => m_oSelectedDbInfo;
        set => SetProperty(ref m_oSelectedDbInfo, value);
    }

    public override void Initialize(CDebugDbInfoViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        // Without data, or with any type other than FileInfo, the database counts are listed.
        m_oAllInfos = (oViewModelData?.InfoType ?? DebugInfoType.DbInfo) == DebugInfoType.FileInfo ? LoadFileInfos() : LoadDbInfos();
        ApplyFilter();
    }

    /// <summary>
    /// Deletes a listed file and drops the entry.
    /// </summary>
    public void RemoveInfo(CDebugInfo oInfo)
    {
        if (oInfo == null)
            return;
        // Only an existing path is deleted; the entry leaves the list either way, and the filter
        // is applied again.
        if (File.Exists(oInfo.Info))
            File.Delete(oInfo.Info);
        m_oAllInfos.Remove(oInfo);
        ApplyFilter();
    }

    public void ShowImage(CDebugInfo oInfo)
    {
        if (oInfo != null && oInfo.IsImage)
            NavigateTo<CSimpleImageViewModel, CSimpleImageViewModelData>(new CSimpleImageViewModelData(oInfo.Info));
    }

    private void ApplyFilter()
    {
        // A blank filter shows all entries. Otherwise the text must occur, ignoring case, in Info
        // or TypeDescription, so "png" matches a path ending in ".PNG" and "rows" matches every
        // table entry.
        DbInfoList = string.IsNullOrWhiteSpace(Filter)
            ? m_oAllInfos.ToList()
            : m_oAllInfos.Where(oInfo => (oInfo.Info ?? string.Empty).Contains(Filter, StringComparison.OrdinalIgnoreCase)
                                      || (oInfo.TypeDescription ?? string.Empty).Contains(Filter, StringComparison.OrdinalIgnoreCase)).ToList();
    }

    private List<CDebugInfo> LoadDbInfos()
    {
        // A table whose load returns null is shown with 0 rows.
        return new List<CDebugInfo>
        {
            DbInfo(nameof(CEdition), m_oDataService.LoadAll<CEdition>()?.Count ?? 0),
            DbInfo(nameof(CIssue), m_oDataService.LoadAll<CIssue>()?.Count ?? 0),
            DbInfo(nameof(CPage), m_oDataService.LoadAll<CPage>()?.Count ?? 0),
            DbInfo(nameof(CLiveNewsStory), m_oDataService.LoadAll<CLiveNewsStory>()?.Count ?? 0),
            DbInfo(nameof(CPrintStory), m_oDataService.LoadAll<CPrintStory>()?.Count ?? 0)
        };
    }

    /// <summary>
    /// For a table, the name becomes the type description and the count the info; for example, 12
    /// gives "12 rows".
    /// </summary>
    private static CDebugInfo DbInfo(string strTable, int nCount) => new CDebugInfo { TypeDescription = strTable, Info = $"{nCount} rows", IsImage = false };

    private static List<CDebugInfo> LoadFileInfos()
    {
        string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        if (!Directory.Exists(strFolder))
            return new List<CDebugInfo>();
        // All subfolders are searched, and the type description holds the file length, for example
        // "2048 bytes".
        return Directory.EnumerateFiles(strFolder, "*", SearchOption.AllDirectories)
            .Select(strFile => new CDebugInfo
            {
                Info = strFile,
                TypeDescription = $"{new FileInfo(strFile).Length} bytes",
                IsImage = s_astrImageExtensions.Contains(Path.GetExtension(strFile).ToLowerInvariant())
            }).ToList();
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
