/*
 * Renders the shared tiles view as a grid inside a pull-to-refresh layout. OnElementChanged builds
 * the native controls and adapter once an element arrives, and SetViewModel tracks the element's
 * binding context. Every property change on that view model pushes its Tiles into the adapter and
 * ends any running refresh. A pull gesture runs the view model's RefreshCommand, and the spinner
 * stays until UpdateData next runs.
 */
using NewsApp.Droid;
using NewsApp.Resources;
using Xamarin.Forms.Platform.Android;
using System;
using System.ComponentModel;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using ModernHttpClient;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.TilesView), typeof(NewsApp.Droid.TilesViewRenderer))]
namespace NewsApp.Droid
{
    public class TilesViewRenderer : ViewRenderer<TilesView, SwipeRefreshLayout>
    {
        TilesInformationViewModel _viewModel;
        GridView _view;
        SwipeRefreshLayout _refresh;
        TilesAdapter _adapter;

	    protected override void OnElementChanged(ElementChangedEventArgs<TilesView> e)
	    {
		    base.OnElementChanged(e);
		    if(e.NewElement != null)
		    {
				Element.HeightRequest = PlatformSpecific.InformationBlockBounds.Height;
				Element.WidthRequest = PlatformSpecific.InformationBlockBounds.Width;

						_view = new GridView(Context);

						// Both magazine themes keep the GridView's own default column count; other
						// themes get two columns.
						if (ApplicationSettings.AppTheme != AppTheme.MagazinePhoto
							&& ApplicationSettings.AppTheme != AppTheme.MagazineWhite)
						{
							_view.NumColumns = 2;
						}

						if (ApplicationSettings.AppTheme == AppTheme.MagazineWhite)
						{
							_view.SetVerticalSpacing(15.ToPixels());
						}

						_refresh = new SwipeRefreshLayout(Context);
						_refresh.AddView(_view);
						_refresh.Refresh += HandleRefresh;

						SetNativeControl(_refresh);
				
					// The white magazine theme uses the one-column, square-tile layout; other
					// themes derive usage flags from the theme.
					if (ApplicationSettings.AppTheme != AppTheme.MagazineWhite)
					{
						_adapter = new TilesAdapter(Context, ApplicationSettings.AppTheme.ToTileUsage()
																| TileUsage.ShowEmbeddedImages);
					}
					else
					{
						_adapter = new TilesAdapter(Context, TileUsage.WhiteMagazine
																| TileUsage.ShowEmbeddedImages);
					}
				

				_view.Adapter = _adapter;
				SetViewModel();
	    	}
	    }

    	void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateData();
        }

		void HandleRefresh(object sender, EventArgs e)
		{
			if(_viewModel != null)
				_viewModel.RefreshCommand.Execute(null);
		}

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Xamarin.Forms.BindableObject.BindingContextProperty.PropertyName)
            {
                SetViewModel();
            }
        }

        void SetViewModel()
        {
            if (_viewModel != null)
                _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            // The old subscription is removed first so a replaced binding context no longer
            // updates this renderer.
            _viewModel = Element.BindingContext as TilesInformationViewModel;
        	if (_viewModel != null)
                _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            UpdateData();
        }

        void UpdateData()
        {
			// Reacts to any property, not just Tiles; the adapter ignores an unchanged Tiles
			// instance, so repeated calls do not rebuild the map.
			if(_refresh != null && _refresh.Refreshing)
				_refresh.Refreshing = false;
        	if (_viewModel != null)
            {
                _adapter.TilesViewModel = _viewModel.Tiles;
            }
        }
    }
}
