using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The loaded e-paper issues; registered, but no view of this app shows it yet.
/// </summary>
public class CMyLoadedIssuesViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CMyLoadedIssuesViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
