using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The licence screen; registered, but no view of this app shows it yet.
/// </summary>
public class CLicenceViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CLicenceViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
