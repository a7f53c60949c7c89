/*
 * Builds one switch per edition from the database, checked when its id appears in the saved
 * comma-separated CSettings.PushEditionIds. IsModified compares the checked ids, joined the same
 * way in list order, with the saved string. OnModified writes them into the settings record,
 * creating one if none exists, and saves it.
 */
using System.Collections.Generic;
using System.Linq;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The editions for new-issue pushes, each switched on or off. The choice is kept with the other
/// push settings (CSettings.PushEditionIds) when the screen is left.
/// </summary>
public class CPushEditionViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IDataService m_oDataService;
    private List<CPersonalizationItem> m_oEditions = new();
    /// <summary>
    /// The id string as last read or saved; the baseline for IsModified.
    /// </summary>
    private string m_strSavedEditionIds = string.Empty;

    public CPushEditionViewModel(IPresenter oPresenter, IDataService oDataService) : base(oPresenter)
    {
        m_oDataService = oDataService;
    }

    public List<CPersonalizationItem> Editions
    {
        get => m_oEditions;
        private set => SetProperty(ref m_oEditions, value);
    }

    /// <summary>
    /// The ids of the switched-on editions, comma-separated.
    /// </summary>
    private string EditionIds => string.Join(",", Editions.Where(oEdition => oEdition.Checked).Select(oEdition => oEdition.Id));

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        m_strSavedEditionIds = m_oDataService.LoadFirst<CSettings>()?.PushEditionIds ?? string.Empty;
        // Empty entries are dropped, so "" gives an empty set and "3,,5" parses like "3,5", which
        // checks editions 3 and 5.
        HashSet<string> oChosen = m_strSavedEditionIds.Split(',', System.StringSplitOptions.RemoveEmptyEntries).ToHashSet();
        Editions = (m_oDataService.LoadAll<CEdition>() ?? new List<CEdition>()).Select(oEdition => new CPersonalizationItem
        {
            Id = oEdition.Id,
            Name = string.IsNullOrEmpty(oEdition.DisplayName) ? oEdition.Name : oEdition.DisplayName,
            Checked = oChosen.Contains(oEdition.Id.ToString())
        }).ToList();
    }

    /// <summary>
    /// Compares strings, so order counts: a saved "5,3" against checked ids joined as "3,5" reports
    /// a change.
    /// </summary>
    protected override bool IsModified() => EditionIds != m_strSavedEditionIds;

    protected override void OnModified()
    {
        // The record is read again here, so its other fields are taken as they are stored now;
        // without one, a new record is made.
        CSettings oSettings = m_oDataService.LoadFirst<CSettings>() ?? new CSettings();
        oSettings.PushEditionIds = EditionIds;
        m_oDataService.Save(oSettings);
        // Moving the baseline makes IsModified report no change until a switch changes again.
        m_strSavedEditionIds = oSettings.PushEditionIds;
    }
}
