namespace Syrovex.NewsApp
{
    /// <summary>
    /// Marker of the app's services, which MauiProgram registers as singletons.
    /// </summary>
    public interface IMvvmService
    {
    }
}

namespace Syrovex.NewsApp.MVVM
{
    /// <summary>
    /// Base of every view model contract; IView.SetViewModel takes it.
    /// </summary>
    public interface IViewModel
    {
    }
}
