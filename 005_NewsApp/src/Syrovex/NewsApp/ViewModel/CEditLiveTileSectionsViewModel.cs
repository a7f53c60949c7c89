/*
 * Loads the live-news sections from the server while Wait is set, and preselects the first active
 * main section or, failing that, the first one. Choosing another main section marks the screen
 * modified and refreshes SubSectionList, which is the chosen section's own SubSections list.
 * OnModified posts the module id, the main section id and the comma-joined ids of the active
 * sub-sections in one SetModule request.
 */
using System.Collections.Generic;
using System.Linq;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Editing one live tile: its main section and which of that section's sub-sections it shows.
/// The sections come from the server; the choice is sent back with SetModule when the screen is
/// left.
/// </summary>
public class CEditLiveTileSectionsViewModel : CMvvmBaseViewModel<CEditLiveTileSectionsViewModelData>
{
    private readonly IRestService m_oRestService;
    private readonly ILoginService m_oLoginService;
    private readonly IConfiguration m_oConfiguration;
    private List<CLiveTileSection> m_oMainSectionList = new();
    private CLiveTileSection m_oSelectedMainSection;
    /// <summary>
    /// Set when the user picks another main section; the preselection in Initialize writes the
    /// field and leaves this false.
    /// </summary>
    private bool m_bModified;

    public CEditLiveTileSectionsViewModel(IPresenter oPresenter, IRestService oRestService, ILoginService oLoginService, IConfiguration oConfiguration) : base(oPresenter)
    {
        m_oRestService = oRestService;
        m_oLoginService = oLoginService;
        m_oConfiguration = oConfiguration;
    }

    public List<CLiveTileSection> MainSectionList
    {
        get => m_oMainSectionList;
        private set => SetProperty(ref m_oMainSectionList, value);
    }

    public CLiveTileSection SelectedMainSection
    {
        get => m_oSelectedMainSection;
        set
        {
            if (SetProperty(ref m_oSelectedMainSection, value))
            {
                m_bModified = true;
                NotifyPropertyChanged(nameof(SubSectionList));
            }
        }
    }

    /// <summary>
    /// Returns the section's own list, so switches bound to it change the sections in place; with
    /// no selection a new empty list is returned each time.
    /// </summary>
    public List<CLiveTileSection> SubSectionList => SelectedMainSection?.SubSections ?? new List<CLiveTileSection>();

    public override void Initialize(CEditLiveTileSectionsViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        Wait = true;
        // Each of the three callbacks clears Wait, so the wait state ends on success and on
        // failure.
        m_oRestService.Request<List<CLiveTileSection>>(m_oLoginService, m_oConfiguration.Infrastructure?.ControllerUrl, false, RequestAction.LiveNewsSections,
            oSections =>
            {
                MainSectionList = oSections ?? new List<CLiveTileSection>();
                // Sections A, B (active) and C preselect B; with none active A is chosen; an empty
                // list leaves the selection null.
                m_oSelectedMainSection = MainSectionList.FirstOrDefault(oSection => oSection.Active) ?? MainSectionList.FirstOrDefault();
                // The field was set directly, so both dependent properties are announced by hand.
                NotifyPropertyChanged(nameof(SelectedMainSection));
                NotifyPropertyChanged(nameof(SubSectionList));
                Wait = false;
            }, eAction => Wait = false, OnError);
    }

    private void OnError(string strError)
    {
        Wait = false;
        CNewsTool.WriteLine(strError, false);
    }

    /// <summary>
    /// Switches of the sub-sections change them in place, so a shown sub-section list always
    /// counts as a change.
    /// </summary>
    protected override bool IsModified() => SelectedMainSection != null && (m_bModified || SubSectionList.Count > 0);

    protected override void OnModified()
    {
        m_bModified = false;
        // Active sub-sections 4 and 9 give "4,9"; with none active an empty string is sent.
        string strSubSectionIds = string.Join(",", SubSectionList.Where(oSection => oSection.Active).Select(oSection => oSection.Id));
        // Without a module the id sent is Values.InvalidId; the result is not handled, and only
        // errors are logged and clear Wait.
        m_oRestService.Request<bool>(m_oLoginService, m_oConfiguration.Infrastructure?.ControllerUrl, true, RequestAction.SetModule, null, null, OnError,
            new CRequestParam("kModuleId", (ViewModelData?.Module?.Id ?? Values.InvalidId).ToString()),
            new CRequestParam("kSectionId", SelectedMainSection.Id.ToString()),
            new CRequestParam("strSubSectionIds", strSubSectionIds));
    }
}
