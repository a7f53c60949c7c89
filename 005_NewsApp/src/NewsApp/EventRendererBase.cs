/*
 * Base for event-detail renderers that copy an EventInformationViewModel onto native views.
 * Subclasses supply one setter per piece of the view. When a view model is attached,
 * SetViewModelSpecific runs most setters in a fixed order, and afterwards
 * OnViewModelPropertyChanged reruns only the setter that matches the property that changed.
 */
using System.Linq.Expressions;

namespace NewsApp
{
    public abstract class EventRendererBase : RendereBase<EventInformationViewModel>
    {
        protected abstract void SetPlay();
        protected abstract void SetTitle();
        protected abstract void SetAddress();
        protected abstract void SetTime();
        protected abstract void SetImage();
        protected abstract void SetIsLoading();
        protected abstract void SetContent();
        protected abstract void SetLocation();
        protected abstract void SetIsInCalendar();
        protected abstract void SetCalendarTitle();
        protected abstract void SetShowContent();
        protected abstract void SetShowMap();

        /// <summary>
        /// Runs every setter except SetPlay, which runs only when IsPlay changes, ending with
        /// SetIsLoading.
        /// </summary>
        protected override void SetViewModelSpecific(EventInformationViewModel viewModel)
        {
            SetTitle();
            SetAddress();
            SetTime();
            SetImage();
            SetContent();
            SetLocation();
            SetIsInCalendar();
            SetCalendarTitle();
            SetShowMap();
            SetShowContent();
            SetIsLoading();
        }

        /// <summary>
        /// Each branch turns a lambda into the property's name through
        /// ViewModelBase.GetPropertyName and compares it with the name that was raised. The first
        /// match runs its one setter and stops there. A name that matches no branch is ignored, so
        /// a new view-model property needs its own branch here, or the view will not follow it.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Title))
            {
                SetTitle();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Address))
            {
                SetAddress();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Time))
            {
                SetTime();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Image))
            {
                SetImage();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsLoading))
            {
                SetIsLoading();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Content))
            {
                SetContent();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Location))
            {
                SetLocation();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsInCalendar))
            {
                SetIsInCalendar();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.CalendatTitle))
            {
                SetCalendarTitle();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsShowContent))
            {
                SetShowContent();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsShowMap))
            {
                SetShowMap();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsPlay))
            {
                SetPlay();
            }
        }
    }
}
