/*
 * Lists all editions from the database with the active one preselected, setting the field directly
 * so this first value does not trigger SaveViewModelData as later selections do. When the
 * selection differs from the edition that was active at the start, OnModified makes it the only
 * active edition. It saves each edition whose flag changed and asks the downloader to update
 * issues for the chosen edition's id.
 */
using System.Collections.Generic;
using System.Linq;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Choosing the e-paper edition: the chosen one becomes the active edition and its issues are
/// fetched.
/// </summary>
public class CEditEPaperEditionViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IDataService m_oDataService;
    private readonly IEPaperDownloader m_oEPaperDownloader;
    private List<CEdition> m_oEPaperEditions = new();
    private CEdition m_oSelectedEdition;
    /// <summary>
    /// The edition active when the screen opened or at the last save; IsModified compares against
    /// it by reference.
    /// </summary>
    private CEdition m_oInitialEdition;

    public CEditEPaperEditionViewModel(IPresenter oPresenter, IDataService oDataService, IEPaperDownloader oEPaperDownloader) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oEPaperDownloader = oEPaperDownloader;
    }

    public List<CEdition> EPaperEditions
    {
        get => m_oEPaperEditions;
        private set => SetProperty(ref m_oEPaperEditions, value);
    }

    public CEdition SelectedEdition
    {
        get => m_oSelectedEdition;
        set
        {
            if (SetProperty(ref m_oSelectedEdition, value))
                SaveViewModelData();
        }
    }

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        EPaperEditions = m_oDataService.LoadAll<CEdition>() ?? new List<CEdition>();
        // If no edition is active, the selection starts null and IsModified stays false until one
        // is picked.
        m_oInitialEdition = EPaperEditions.FirstOrDefault(oEdition => oEdition.IsActive);
        m_oSelectedEdition = m_oInitialEdition;
        NotifyPropertyChanged(nameof(SelectedEdition));
    }

    protected override bool IsModified() => m_oSelectedEdition != null && m_oSelectedEdition != m_oInitialEdition;

    protected override void OnModified()
    {
        // Only editions whose flag disagrees with the choice are touched: with A active and B
        // chosen, exactly A (off) and B (on) are saved.
        foreach (CEdition oEdition in EPaperEditions.Where(oEdition => oEdition.IsActive != (oEdition == m_oSelectedEdition)))
        {
            oEdition.IsActive = oEdition == m_oSelectedEdition;
            m_oDataService.Save(oEdition);
        }
        // Moving the baseline makes the next check report no change.
        m_oInitialEdition = m_oSelectedEdition;
        m_oEPaperDownloader.UpdateIssues(true, false, false, m_oSelectedEdition.Id);
    }
}
