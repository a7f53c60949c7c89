using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Page thumbnails; registered, but no view of this app shows it yet.
/// </summary>
public class CThumbsViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CThumbsViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
