using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// A live tile; registered, but no view of this app shows it yet.
/// </summary>
public class CLiveTileViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CLiveTileViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
