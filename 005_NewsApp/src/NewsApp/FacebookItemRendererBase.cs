using System.Linq.Expressions;

namespace NewsApp
{
    public abstract class FacebookItemRendererBase : RendereBase<FacebookItemInformationViewModel>
    {
        protected abstract void SetImage();
        protected abstract void SetNoImage();
        protected abstract void SetTitle();
        protected abstract void SetDate();
        protected abstract void SetText();

        /// <summary>
        /// The base setup runs first. SetNoImage runs in every case, while SetImage runs only when
        /// a picture exists.
        /// </summary>
        protected override void SetViewModelSpecific(FacebookItemInformationViewModel viewModel)
        {
            base.SetViewModelSpecific(viewModel);

            SetTitle();
            SetDate();
            SetText();
            SetNoImage();
            if (!ViewModel.IsNoImage)
            {
                SetImage();
            }
        }

        /// <summary>
        /// Only changes to Image are passed on to the view; the other properties are read once,
        /// when the view model is attached.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Image))
            {
                SetImage();
            }
        }
    }
}
