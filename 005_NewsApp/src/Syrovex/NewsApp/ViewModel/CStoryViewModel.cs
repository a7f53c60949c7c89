using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// One story out of a list (the watch list opens it); no view of this app shows it yet.
/// </summary>
public class CStoryViewModel : CMvvmBaseViewModel<CStoryViewModelData>
{
    public CStoryViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
