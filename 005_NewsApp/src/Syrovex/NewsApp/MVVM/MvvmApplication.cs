using System;

namespace Syrovex.NewsApp.MVVM
{
    /// <summary>
    /// The MAUI application that the presenter is initialized with.
    /// </summary>
    public abstract class MvvmApplication : Application
    {
        public IPresenter Presenter { get; private set; }

        protected void SetUpPresenter(IPresenter oPresenter)
        {
            Presenter = oPresenter;
            Presenter?.Init(this);
        }
    }
}
