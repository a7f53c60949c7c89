namespace Syrovex.NewsApp.MVVM
{
    /// <summary>
    /// Marker of the app's services, which MauiProgram registers as singletons.
    /// </summary>
    public interface IMvvmService
    {
    }

    /// <summary>
    /// Base of every view model contract; IView.SetViewModel takes it.
    /// </summary>
    public interface IViewModel
    {
    }
}
