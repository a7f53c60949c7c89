/*
 * View model that takes a navigation parameter in Initialize; it is contravariant in that
 * parameter type.
 */
using System;
using System.ComponentModel;

namespace Syrovex.NewsApp.MVVM
{
    public interface IViewModel<in TNavigationParameter> : IViewModel, INotifyPropertyChanged, IDisposable
    {
        void Initialize(TNavigationParameter parameter);
    }
}
