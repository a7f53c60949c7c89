/*
 * Base for view holders that keeps the PropertyChanged subscription following whichever view model
 * is assigned. Subclasses bind their widgets in SetSpecificViewModel.
 */
using System;
using Java.Lang;
using System.ComponentModel;

namespace NewsApp.Droid{
	
	/// <summary>
	/// Deriving from Java.Lang.Object lets holders be stored in an Android View.Tag.
	/// </summary>
	public class ViewHandlerBase<TViewModel> : Java.Lang.Object where TViewModel:System.ComponentModel.INotifyPropertyChanged
	{
		TViewModel _viewModel;
		public ViewHandlerBase()
		{
		}

		public TViewModel ViewModel { 
			get { 
				return _viewModel; 
			} 
			// Detaches from the old model before attaching to the new one, so a reused holder
			// hears only its current model. SetSpecificViewModel still runs when the value is
			// null.
			set { 
				if (_viewModel != null) {
					_viewModel.PropertyChanged -= OnViewModelPropertyChanged;
				}
				_viewModel = value; 

				if (_viewModel != null) {
					_viewModel.PropertyChanged += OnViewModelPropertyChanged;
				}

				SetSpecificViewModel (value); 
			}
		}

		protected virtual void SetSpecificViewModel(TViewModel viewModel){}

		protected virtual void OnViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{				
		}
	}
}
