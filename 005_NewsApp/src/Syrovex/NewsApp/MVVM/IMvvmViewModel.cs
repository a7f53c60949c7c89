/*
 * View model without a navigation parameter, set up by a parameterless Initialize and disposable.
 */
using System;
using System.ComponentModel;

namespace Syrovex.NewsApp.MVVM
{
    public interface IMvvmViewModel : IViewModel, INotifyPropertyChanged, IDisposable
    {
        void Initialize();
    }
}
