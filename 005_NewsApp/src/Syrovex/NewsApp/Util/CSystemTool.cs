using System;
using System.Linq;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.Util
{
    public static class CSystemTool
    {
        /// <summary>
        /// A new view model from the app's services, initialized with the data.
        /// </summary>
        public static TViewModel CreateViewModel<TViewModel, TData>(TData oViewModelData)
        {
            return (TViewModel)CreateViewModel(typeof(TViewModel), oViewModelData);
        }

        public static object CreateViewModel(Type tViewModel, object oViewModelData)
        {
            object oViewModel = ServiceHelper.GetService(tViewModel) ?? ActivatorUtilities.CreateInstance(ServiceHelper.Services, tViewModel);

            // Initialize(TData) of the view model's IViewModel<TData> that takes this data.
            Type tInit = tViewModel.GetInterfaces().FirstOrDefault(tInterface => tInterface.IsGenericType
                && tInterface.GetGenericTypeDefinition() == typeof(IViewModel<>)
                && (oViewModelData == null || tInterface.GetGenericArguments()[0].IsInstanceOfType(oViewModelData)));
            tInit?.GetMethod(nameof(IViewModel<object>.Initialize)).Invoke(oViewModel, new[] { oViewModelData });
            return oViewModel;
        }
    }
}
