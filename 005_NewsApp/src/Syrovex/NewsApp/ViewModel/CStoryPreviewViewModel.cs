using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Story previews; registered, but no view of this app shows it yet.
/// </summary>
public class CStoryPreviewViewModel : CMvvmBaseViewModel<CStoryPreviewViewModelData>
{
    public CStoryPreviewViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
