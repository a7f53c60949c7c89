using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// An image gallery; registered, but no view of this app shows it yet.
/// </summary>
public class CImageGalleryViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    public CImageGalleryViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
