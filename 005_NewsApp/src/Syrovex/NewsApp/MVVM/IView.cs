/*
 * A disposable view that receives its view model through SetViewModel.
 */
using System;

namespace Syrovex.NewsApp.MVVM
{
    public interface IView : IDisposable
    {
        void SetViewModel(IViewModel viewModel);
    }
}
