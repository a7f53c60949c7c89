/*
 * Starts two server requests side by side: the live-news modules, whose arrival clears Wait, and
 * the sections, which fill ModuleInfoList. Picking another SelectedModuleInfo marks the screen
 * modified. OnModified sends one SetModule request per module that has a Section, carrying the
 * module id and that section's id.
 */
using System.Collections.Generic;
using System.Linq;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.View;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Editing the live tiles: one tile per live-news module, each offering the sections it can
/// show. The modules and sections come from the server; a changed choice is sent back with
/// SetModule when the screen is left.
/// </summary>
public class CEditLiveTilesViewModel : CMvvmBaseViewModel<IViewModelBaseData>, ILiveTileViewModel
{
    private readonly IRestService m_oRestService;
    private readonly ILoginService m_oLoginService;
    private readonly IConfiguration m_oConfiguration;
    private List<CLiveNewsModule> m_oModules = new();
    /// <summary>
    /// Sections offered for the tiles; filled by the second request independently of Modules.
    /// </summary>
    private List<CLiveTileSection> m_oModuleInfoList = new();
    private CLiveTileSection m_oSelectedModuleInfo;
    /// <summary>
    /// Set only by a change of SelectedModuleInfo and cleared when the change is sent.
    /// </summary>
    private bool m_bModified;

    public CEditLiveTilesViewModel(IPresenter oPresenter, IRestService oRestService, ILoginService oLoginService, IConfiguration oConfiguration) : base(oPresenter)
    {
        m_oRestService = oRestService;
        m_oLoginService = oLoginService;
        m_oConfiguration = oConfiguration;
    }

    public List<CLiveNewsModule> Modules
    {
        get => m_oModules;
        private set => SetProperty(ref m_oModules, value);
    }

    public List<CLiveTileSection> ModuleInfoList
    {
        get => m_oModuleInfoList;
        private set => SetProperty(ref m_oModuleInfoList, value);
    }

    public CLiveTileSection SelectedModuleInfo
    {
        get => m_oSelectedModuleInfo;
        set
        {
            if (SetProperty(ref m_oSelectedModuleInfo, value))
                m_bModified = true;
        }
    }

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        Wait = true;
        string strControllerUrl = m_oConfiguration.Infrastructure?.ControllerUrl;
        // Only this request's callbacks clear Wait on success; the sections request affects Wait
        // only through OnError.
        m_oRestService.Request<List<CLiveNewsModule>>(m_oLoginService, strControllerUrl, false, RequestAction.Modules,
            oModules => { Modules = oModules ?? new List<CLiveNewsModule>(); Wait = false; }, eAction => Wait = false, OnError);
        // No second callback is passed for this request.
        m_oRestService.Request<List<CLiveTileSection>>(m_oLoginService, strControllerUrl, false, RequestAction.LiveNewsSections,
            oSections => ModuleInfoList = oSections ?? new List<CLiveTileSection>(), null, OnError);
    }

    private void OnError(string strError)
    {
        Wait = false;
        CNewsTool.WriteLine(strError, false);
    }

    /// <summary>
    /// A change that ends with no selection is not sent.
    /// </summary>
    protected override bool IsModified() => m_bModified && SelectedModuleInfo != null;

    protected override void OnModified()
    {
        // Cleared before the requests go out, so the next check reports no change whatever the
        // requests return.
        m_bModified = false;
        // Modules without a section are skipped: with three modules of which one has none, two
        // requests are sent.
        foreach (CLiveNewsModule oModule in Modules.Where(oModule => oModule.Section != null))
        {
            m_oRestService.Request<bool>(m_oLoginService, m_oConfiguration.Infrastructure?.ControllerUrl, true, RequestAction.SetModule, null, null, OnError,
                new CRequestParam("kModuleId", oModule.Id.ToString()), new CRequestParam("kSectionId", oModule.Section.Id.ToString()));
        }
    }
}
