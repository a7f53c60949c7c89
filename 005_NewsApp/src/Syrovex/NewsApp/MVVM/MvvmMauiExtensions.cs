using System;

namespace Syrovex.NewsApp.MVVM
{
    public static class MvvmMauiExtensions
    {
        /// <summary>
        /// The presenter is one instance for the app; view models get it injected.
        /// </summary>
        public static MauiAppBuilder RegisterPresenter(this MauiAppBuilder oMauiAppBuilder, IPresenter oPresenter)
        {
            oMauiAppBuilder.Services.AddSingleton<IPresenter>(oPresenter);
            return oMauiAppBuilder;
        }

        /// <summary>
        /// Each view gets its own view model instance.
        /// </summary>
        public static MauiAppBuilder RegisterViewModel<TViewModel>(this MauiAppBuilder oMauiAppBuilder) where TViewModel : class
        {
            oMauiAppBuilder.Services.AddTransient<TViewModel>();
            return oMauiAppBuilder;
        }
    }
}
