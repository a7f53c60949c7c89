using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The e-paper archive; registered, but no view of this app shows it yet.
/// </summary>
public class CEPaperArchiveViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CEPaperArchiveViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
