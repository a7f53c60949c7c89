/*
 * Tracks which view model a renderer shows. Setting VisualElement subscribes to the element's
 * BindingContextChanged, and each binding context that is a TVm becomes ViewModel. That view
 * model's PropertyChanged events are passed on by name to OnViewModelPropertyChanged. Handlers on
 * the old element and the old view model are removed before new ones are added, and subclasses
 * hook in through SetViewModelSpecific and OnViewModelPropertyChanged.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Base of the platform renderers that show one view model: setting VisualElement takes its
    /// BindingContext as the view model and forwards the view model's property changes.
    /// </summary>
    public abstract class RendereBase<TVm> where TVm : class, INotifyPropertyChanged
    {
        private VisualElement _visualElement;

        public TVm ViewModel { get; private set; }

        public VisualElement VisualElement
        {
            get { return _visualElement; }
            set
            {
                // Unhooking the old element first keeps a replaced element from still driving this
                // renderer.
                if (_visualElement != null)
                    _visualElement.BindingContextChanged -= OnBindingContextChanged;
                _visualElement = value;
                if (_visualElement != null)
                    _visualElement.BindingContextChanged += OnBindingContextChanged;
                // A null element, or a binding context that is not a TVm, gives null, which
                // detaches the current view model.
                SetViewModel(_visualElement?.BindingContext as TVm);
            }
        }

        private void OnBindingContextChanged(object sender, System.EventArgs e)
        {
            SetViewModel(_visualElement.BindingContext as TVm);
        }

        private void SetViewModel(TVm viewModel)
        {
            // For the same instance the method returns early, so a repeated call neither adds the
            // handler twice nor reruns SetViewModelSpecific.
            if (ReferenceEquals(ViewModel, viewModel))
                return;
            if (ViewModel != null)
                ViewModel.PropertyChanged -= OnPropertyChanged;
            ViewModel = viewModel;
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += OnPropertyChanged;
                // This runs only for a non-null view model; switching to null calls no hook.
                SetViewModelSpecific(ViewModel);
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnViewModelPropertyChanged(e.PropertyName);
        }

        protected virtual void SetViewModelSpecific(TVm viewModel)
        {
        }

        protected virtual void OnViewModelPropertyChanged(string propertyName)
        {
        }
    }
}
