using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The issue whose pages are shown.
/// </summary>
public class CEPaperPageViewModelData : IViewModelBaseData
{
    public CIssue Issue { get; }

    public CEPaperPageViewModelData(CIssue oIssue)
    {
        Issue = oIssue;
    }
}
