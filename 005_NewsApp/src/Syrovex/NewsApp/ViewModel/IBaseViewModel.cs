/*
 * Contract for view models covering data saving, message subscription, appearing and disappearing.
 */
namespace Syrovex.NewsApp.ViewModel
{
  public interface IBaseViewModel
  {
    void SaveViewModelData();
    void SubscribeToMessages();
    void OnAppearing();
    void OnDisappearing();
  }
}
