namespace Syrovex.NewsApp.ViewModel
{
    /// <summary>
    /// Marker of the data a view model is initialized with when it is navigated to.
    /// </summary>
    public interface IViewModelBaseData
    {
    }
}
