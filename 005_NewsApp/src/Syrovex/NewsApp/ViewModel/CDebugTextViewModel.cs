using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Debug: a text screen; registered, but no view of this app shows it yet.
/// </summary>
public class CDebugTextViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CDebugTextViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
