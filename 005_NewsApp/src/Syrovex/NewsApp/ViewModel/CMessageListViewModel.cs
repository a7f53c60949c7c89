using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The message list; registered, but no view of this app shows it yet.
/// </summary>
public class CMessageListViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CMessageListViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
