using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The about screen; registered, but no view of this app shows it yet.
/// </summary>
public class CAboutViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CAboutViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
