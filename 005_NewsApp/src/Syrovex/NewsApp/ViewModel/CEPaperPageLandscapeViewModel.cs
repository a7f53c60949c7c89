using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// E-paper pages in landscape; registered, but no view of this app shows it yet.
/// </summary>
public class CEPaperPageLandscapeViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CEPaperPageLandscapeViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
