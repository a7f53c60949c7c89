using System;
using System.Linq;
using System.Threading.Tasks;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.MVVM
{
    /// <summary>
    /// Navigates by view model type: the view of CXxxViewModel is Syrovex.NewsApp.View.CXxxView,
    /// built with the view model and its data and pushed onto the app's view stack.
    /// </summary>
    public class MvvmMauiPresenter : IPresenter
    {
        public MvvmApplication Application { get; private set; }

        public void Init(MvvmApplication oApplication)
        {
            Application = oApplication;
        }

        public void NavigateToViewModel<TViewModel>()
        {
            NavigateToViewModel<TViewModel, IViewModelBaseData>(null);
        }

        public Task NavigateToViewModelAsync<TViewModel>()
        {
            return NavigateToViewModelAsync<TViewModel, IViewModelBaseData>(null);
        }

        public void NavigateToViewModel<TViewModel, TNavigationParameter>(TNavigationParameter parameter)
        {
            CNewsApp.PushViewToStack(typeof(TViewModel), parameter as IViewModelBaseData, PageAnimation.SlideIn, true, ClearStack.None);
        }

        public Task NavigateToViewModelAsync<TViewModel, TNavigationParameter>(TNavigationParameter parameter)
        {
            NavigateToViewModel<TViewModel, TNavigationParameter>(parameter);
            return Task.CompletedTask;
        }

        public IView CreateViewFor<TViewModel>()
        {
            return CreateViewFor(typeof(TViewModel));
        }

        public IView CreateViewFor(Type viewModelType)
        {
            return CreateView(viewModelType, null) as IView;
        }

        /// <summary>
        /// The view of a view model type, with a new view model initialized with the data; null
        /// when the view model has no view.
        /// </summary>
        public static Microsoft.Maui.Controls.View CreateView(Type tViewModel, IViewModelBaseData oViewModelData)
        {
            Type tView = GetViewType(tViewModel);
            if (tView == null)
                return null;

            object oViewModel = CSystemTool.CreateViewModel(tViewModel, oViewModelData);
            // The view's (view model, data) constructor; chosen here because a null data argument
            // gives ActivatorUtilities no type to match.
            System.Reflection.ConstructorInfo oConstructor = tView.GetConstructors().FirstOrDefault(oCtor =>
            {
                System.Reflection.ParameterInfo[] arrParams = oCtor.GetParameters();
                return arrParams.Length == 2 && arrParams[0].ParameterType.IsInstanceOfType(oViewModel)
                    && (oViewModelData == null ? !arrParams[1].ParameterType.IsValueType : arrParams[1].ParameterType.IsInstanceOfType(oViewModelData));
            });
            if (oConstructor != null)
                return (Microsoft.Maui.Controls.View)oConstructor.Invoke(new[] { oViewModel, oViewModelData });
            return (Microsoft.Maui.Controls.View)ActivatorUtilities.CreateInstance(ServiceHelper.Services, tView, oViewModel, oViewModelData);
        }

        public static Type GetViewType(Type tViewModel)
        {
            string strName = tViewModel.Name;
            if (strName.EndsWith("ViewModel"))
                strName = strName.Substring(0, strName.Length - "Model".Length);
            string strViewName = typeof(MvvmMauiPresenter).Namespace.Replace(".MVVM", ".View.") + strName;
            return tViewModel.Assembly.GetType(strViewName);
        }
    }
}
