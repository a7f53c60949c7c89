using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The edition for new-issue pushes; registered, but no view of this app shows it yet.
/// </summary>
public class CPushEditionViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CPushEditionViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
