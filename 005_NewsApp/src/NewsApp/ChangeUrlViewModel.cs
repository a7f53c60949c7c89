/*
 * Lets the user type or scan a backend URL, then checks it by loading the site's data before
 * reporting through Completed or Canceled. The commands do nothing while IsLoading is set, so a
 * second check cannot start during a fetch. CheckData normalizes the URL and stores it in
 * App.Config. It then has a ReadyToStartAccumulator fetch settings, backend settings and
 * categories. The accumulator's callbacks clear IsLoading and either raise Completed or set Error.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NewsApp
{
	public class ChangeUrlViewModel : ViewModelBase
	{
		/// <summary>
		/// Both events start with empty handlers, so raising them without subscribers never hits a
		/// null delegate. Completed passes the view model, the URL and the loaded data, and the
		/// data is null when the URL was unchanged.
		/// </summary>
		public event Action<ChangeUrlViewModel, string, Settings, BackendSettings, Categories> Completed = ( v, u, s, b, c ) => { };
		public event Action<ChangeUrlViewModel> Canceled = v => { };

		private readonly IQrCodeScanningService _qrCodeScanningService;
		private readonly string _startUrl;
		private string _url;
		private bool _isLoading;
		private string _error;

		public ChangeUrlViewModel( IQrCodeScanningService qrCodeScanningService, string url )
		{
			_startUrl = url;
			// Cancel is offered only when there was a starting URL to keep.
			CanCancel = !string.IsNullOrEmpty( url );
			Error = string.Empty;
			_qrCodeScanningService = qrCodeScanningService;
			ScanCommand = new DelegateCommand( ScanCommandExecute );
			CancelCommand = new DelegateCommand( CancelCommandExecute );
			CompletedCommand = new DelegateCommand( CompletedCommandExecute );
		}

		public ICommand ScanCommand { get; set; }
		public ICommand CancelCommand { get; set; }
		public ICommand CompletedCommand { get; set; }

		public string Url
		{
			get { return _url; }
			set
			{
				Set(ref _url, value);
			}
		}

		public bool IsLoading
		{
			get { return _isLoading; }
			set
			{
				Set(ref _isLoading, value);
			}
		}

		public string Error
		{
			get { return _error; }
			set
			{
				Set( ref _error, value );
			}
		}

		public bool CanCancel { get; set; }

		private async void ScanCommandExecute()
		{
			if( IsLoading )
			{
				return;
			}

			var qrResult = await _qrCodeScanningService.ScanAsync();

			if( !string.IsNullOrEmpty( qrResult ) )
			{
				Url = qrResult;
				CheckData();
			}
		}

		private void CancelCommandExecute()
		{
			if( IsLoading )
			{
				return;
			}

			Canceled( this );
		}

		private void CompletedCommandExecute()
		{
			if( IsLoading )
			{
				return;
			}

			CheckData();
		}

		private void CheckData()
		{
			if( string.IsNullOrEmpty( Url ) )
			{
				return;
			}

			// Spaces are removed before comparing or fetching. For example, "my site.com" becomes
			// "mysite.com".
			Url = Url.Replace( " ", string.Empty );

			// An unchanged URL completes without fetching. Task.Run plus BeginInvokeOnMainThread
			// makes Completed fire later on the UI thread, after CheckData has returned.
			if( Url == _startUrl )
			{
				System.Threading.Tasks.Task.Run(() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						Completed(this, _startUrl, null, null, null);
					});
				});
				return;
			}

			IsLoading = true;
			Error = string.Empty;

			var url = Url;

			if( !url.StartsWith( "http://" ) && !url.StartsWith( "https://" ) )
			{
				url = "http://" + url;
			}

			// The global config URL is assigned before the fetch and stays set whatever the
			// result.
			App.Config.Url = url;
			var api = App.CreateApi( url );
			var readyToStart = new ReadyToStartAccumulator(( settings, backendSettings, categories ) =>
			{
				IsLoading = false;

				// A null result or any error code other than NoError counts as failure, the same
				// as the accumulator's failure callback.
				if( settings == null || settings.Error.Code != ErrorCode.NoError )
				{
					Error = "A problem occured - please make sure that you have the Draravia WordPress plugin installed and your URL is correct!";
				}
				else
				{
					Completed( this, url, settings, backendSettings, categories );
				}
			}, message =>
			{
				IsLoading = false;
				Error = "A problem occured - please make sure that you have the Draravia WordPress plugin installed and your URL is correct!";
			} );

			readyToStart.GetAll( api, true, App.Config.AppId );
		}
	}
}
