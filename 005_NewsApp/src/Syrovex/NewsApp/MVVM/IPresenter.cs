/*
 * Navigates between view models and builds their views; Init receives the MvvmApplication the
 * presenter works with.
 */
using System;
using System.Threading.Tasks;

namespace Syrovex.NewsApp.MVVM
{
    public interface IPresenter
    {
        void Init(MvvmApplication oApplication);
        void NavigateToViewModel<TViewModel>();
        Task NavigateToViewModelAsync<TViewModel>();
        /// <summary>
        /// Overloads with a second type argument pass a navigation parameter to the target view
        /// model.
        /// </summary>
        void NavigateToViewModel<TViewModel, TNavigationParameter>(TNavigationParameter parameter);
        Task NavigateToViewModelAsync<TViewModel, TNavigationParameter>(TNavigationParameter parameter);
        IView CreateViewFor<TViewModel>();
        IView CreateViewFor(Type viewModelType);
    }
}
