using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Issue purchase; registered, but no view of this app shows it yet.
/// </summary>
public class CPurchaseViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CPurchaseViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
