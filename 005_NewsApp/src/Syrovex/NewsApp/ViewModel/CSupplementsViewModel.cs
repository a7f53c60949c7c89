/*
 * Lists an issue's supplements and opens one in the web browser screen. Initialize registers the
 * download callback under SubscriberId before loading the list, and Dispose unregisters it before
 * the base class is disposed. A tap on a supplement that is not yet downloaded sets Wait and
 * starts the download. OnSupplementDownloadFinished then clears Wait, reloads the list so the
 * Downloaded flags are current, and opens the supplement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The supplements of an issue. Tapping one that may be read downloads it if needed and opens
/// its PDF.
/// </summary>
public class CSupplementsViewModel : CMvvmBaseViewModel<CSupplementsViewModelData>
{
    private readonly IDataService m_oDataService;
    private readonly IEPaperDownloader m_oEPaperDownloader;
    private List<IPageList> m_oSupplements = new();

    public CSupplementsViewModel(IPresenter oPresenter, IDataService oDataService, IEPaperDownloader oEPaperDownloader) : base(oPresenter)
    {
        m_oDataService = oDataService;
        m_oEPaperDownloader = oEPaperDownloader;
    }

    public List<IPageList> Supplements
    {
        get => m_oSupplements;
        private set => SetProperty(ref m_oSupplements, value);
    }

    public ICommand ShowSupplementCommand => new Command(oParam =>
    {
        // Taps on anything that is not an ISupplement, or on a supplement without access, do
        // nothing.
        if (oParam is not ISupplement oSupplement || !oSupplement.HasAccess)
            return;
        if (oSupplement.Downloaded)
        {
            OpenSupplement(oSupplement);
            return;
        }
        Wait = true;
        // ViewModelData.Issue must be set here; the result comes back through
        // OnSupplementDownloadFinished, not from this call.
        m_oEPaperDownloader.DownloadSupplement(ViewModelData.Issue, oSupplement);
    });

    public override void Initialize(CSupplementsViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        m_oEPaperDownloader.RegisterSupplementDownloadFinishedCallback(SubscriberId, OnSupplementDownloadFinished);
        LoadSupplements();
    }

    public override void Dispose()
    {
        m_oEPaperDownloader.UnregisterSupplementDownloadFinishedCallback(SubscriberId);
        base.Dispose();
    }

    private void LoadSupplements()
    {
        // A null result from the data service gives an empty list.
        Supplements = (m_oDataService.LoadSupplements(ViewModelData.Issue.Id) ?? new List<ISupplement>()).Cast<IPageList>().ToList();
    }

    private void OnSupplementDownloadFinished(ISupplement oSupplement)
    {
        Wait = false;
        LoadSupplements();
        // When the supplement is null or still not downloaded, the list is only refreshed and
        // nothing opens.
        if (oSupplement != null && oSupplement.Downloaded)
            OpenSupplement(oSupplement);
    }

    private void OpenSupplement(ISupplement oSupplement)
    {
        NavigateTo<CWebBrowserViewModel, CWebBrowserViewModelData>(new CWebBrowserViewModelData(oSupplement.Path, false) { LocalContent = false });
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
