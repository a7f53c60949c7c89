using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.View
{
    /// <summary>
    /// A page bound to its view model. Without a given view model one is made from the app's
    /// services; the page decides when to initialize it.
    /// </summary>
    public abstract class CBasePage<TViewModel> : ContentPage where TViewModel : MVVM.IViewModel
    {
        public CBasePage() : this((TViewModel)ActivatorUtilities.CreateInstance(ServiceHelper.Services, typeof(TViewModel)))
        {
        }

        public CBasePage(TViewModel oViewModel)
        {
            BindingContext = oViewModel;
        }

        public TViewModel ViewModel => (TViewModel)BindingContext;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            (ViewModel as ViewModel.IBaseViewModel)?.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            (ViewModel as ViewModel.IBaseViewModel)?.OnDisappearing();
            base.OnDisappearing();
        }
    }
}
