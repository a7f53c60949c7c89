using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The issue whose supplements are listed.
/// </summary>
public class CSupplementsViewModelData : IViewModelBaseData
{
    public CIssue Issue { get; }

    public CSupplementsViewModelData(CIssue oIssue)
    {
        Issue = oIssue;
    }
}
