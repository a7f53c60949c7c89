/*
 * Renders a SearchTilesView as a grid of tiles inside a swipe-to-refresh layout. Pulling down runs
 * the view model's RefreshCommand. Any property change on the view model stops the refresh spinner
 * and pushes the view model's Tiles into the adapter. SetViewModel moves the subscription to a new
 * view model whenever the binding context changes.
 */
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Print;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.SearchTilesView), typeof(NewsApp.Droid.SearchTilesViewRenderer))]
namespace NewsApp.Droid
{
	public class SearchTilesViewRenderer : ViewRenderer<SearchTilesView, SwipeRefreshLayout>
	{
		SearchInformationViewModel _viewModel;
		GridView _view;
		SwipeRefreshLayout _refresh;

		TilesAdapter _adapter;


		protected override void OnElementChanged(ElementChangedEventArgs<SearchTilesView> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement != null)
			{
                // When a banner ad is active, the grid is made 50 units shorter than the
                // information block minus the navigation bar, leaving room for the banner.
                if (App.Storage.AppSettings.AdMob.IsActive && App.Storage.AppSettings.AdMob.UseBanner)
                {
                    Element.HeightRequest = NewsApp.Resources.PlatformSpecific.InformationBlockBounds.Height - NewsApp.Resources.PlatformSpecific.NavigationBarHeight - 50;
                }
                else
                {
                    Element.HeightRequest = NewsApp.Resources.PlatformSpecific.InformationBlockBounds.Height - NewsApp.Resources.PlatformSpecific.NavigationBarHeight;
                }
                
                Element.WidthRequest = NewsApp.Resources.PlatformSpecific.InformationBlockBounds.Width;
                _view = new GridView (Context);

				_refresh = new SwipeRefreshLayout (Context);
				_refresh.AddView(_view);
				_refresh.Refresh += (sender, eventArgs) => 
				{
					// Pulling before a view model is bound does nothing.
					if (_viewModel != null)
						_viewModel.RefreshCommand.Execute(null);
				};
				SetNativeControl (_refresh);

				_adapter = new TilesAdapter(Context, (TileUsage.StartScreenText | TileUsage.SecondaryTile), true);
				_view.Adapter = _adapter;

				SetViewModel();
			}
		}

		/// <summary>
		/// Every property change, not only Tiles, reassigns the adapter's data and stops the
		/// spinner.
		/// </summary>
		void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UpdateData();
		}
		
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == BindableObject.BindingContextProperty.PropertyName)
			{
				SetViewModel();
			}
		}

	    private void SetViewModel()
	    {
	        // The old view model is unsubscribed first, so a replaced view model no longer drives
	        // updates and no handler is attached twice.
	        if (_viewModel != null)
	        {
	            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
	        }
	        _viewModel = Element.BindingContext as SearchInformationViewModel;
	        if (_viewModel != null)
	        {
	            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
	        }
	        // UpdateData also runs when the new context isn't a SearchInformationViewModel; it
	        // then only stops the spinner and leaves the current tiles in place.
	        UpdateData();
	    }


	    void UpdateData()
		{
			// _refresh exists only after OnElementChanged has built the native control.
			if (_refresh != null)
			{
				if (_refresh.Refreshing)
				{
					_refresh.Refreshing = false;
				}
				if (_viewModel != null)
				{
					_adapter.TilesViewModel = _viewModel.Tiles;
				}
			}
		}
	}
}
