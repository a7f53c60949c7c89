using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// One message; registered, but no view of this app shows it yet.
/// </summary>
public class CMessageViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CMessageViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
