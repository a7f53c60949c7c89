using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Debug: running downloads; registered, but no view of this app shows it yet.
/// </summary>
public class CDebugDownloadViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CDebugDownloadViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
