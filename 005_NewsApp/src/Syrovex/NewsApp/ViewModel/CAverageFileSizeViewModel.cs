using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Debug: average file sizes; registered, but no view of this app shows it yet.
/// </summary>
public class CAverageFileSizeViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CAverageFileSizeViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
