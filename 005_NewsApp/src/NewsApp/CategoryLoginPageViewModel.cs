/*
 * Backs a password prompt for a protected article. The caller first calls LoginAsync to get a
 * pending task, and the page's login or cancel command later completes it. DoLogin requests the
 * article content with the typed password. If the response carries the category-login marker, or
 * the request throws, an alert is shown and the task stays pending so the user can retry. On
 * success the password is kept and the task completes with true. LoginAsync must run before either
 * command, since both complete the task source it creates.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using NewsApp.Helpers;

namespace NewsApp
{
	public class CategoryLoginPageViewModel : ViewModelBase
	{
		private readonly IContentService _articleContentService = DependencyService.Get<IContentService>();

		private readonly int _articleID;			
		private readonly Page _page;

		private string _password;
		private Command _loginCommand;
		private Command _cancelCommand;
		/// <summary>
		/// Created by LoginAsync and completed with true by a successful login or with false by
		/// cancel.
		/// </summary>
		private TaskCompletionSource<bool> _taskSource;

		public CategoryLoginPageViewModel(Page page, int articleID)
		{
			_page = page;
			_articleID = articleID;
		}

		public string Password 
		{
			get { return _password; }
			set { Set(ref _password, value); }
		}

		public Command LoginCommand 
		{
			// Built once on first access. Inactive is cleared while the login runs and set again
			// afterwards, and the same flag is the command's CanExecute predicate.
			get { return _loginCommand ?? (_loginCommand = new Command(async () => 
				{
					Inactive = false;
					await DoLogin ();
					Inactive = true;
				}, () => Inactive)); }
		}

		public Command CancelCommand 
		{
			get { return _cancelCommand ?? (_cancelCommand = new Command(async () => 
				{
					Inactive = false;
					await CancelLogin ();
					Inactive = true;
				}, () => Inactive)); }
		}
			
		/// <summary>
		/// Makes both commands re-read their Inactive-based CanExecute along with the base refresh.
		/// </summary>
		public override void ChangeCanExecute()
		{
			base.ChangeCanExecute();

			LoginCommand.ChangeCanExecute();
			CancelCommand.ChangeCanExecute();
		}

		public Task<bool> LoginAsync()
		{
			_taskSource = new TaskCompletionSource<bool>();
			return _taskSource.Task;
		}

		public async Task DoLogin()
		{
			var message = string.Empty;

			string response = null;

			try
			{
				response = await _articleContentService.GetArticleContent (_articleID, false,this.Password);
				// A response that still contains this marker is treated as the server rejecting
				// the password.
				if (response.Contains ("[!!!NH-Category-Login!!!]")) 
				{
					message = @"Das Passwort ist leider falsch.";
				}
			}
			catch (Exception ex)
			{
				// Network or service failures reach the user as an alert showing the exception
				// message.
				message = ex.Message;
			}

			if (string.IsNullOrEmpty(message))
			{
				var cookieService = DependencyService.Get<ICookiesService>();
				// With permission the password goes to persistent settings; otherwise it is held
				// only in a static field on App.
				if (cookieService.HasPermissionToStoreLoginData)
					App.Storage.CategoryLogin.Password = this._password;
				else
					App.categoryLoginPassword = this._password;
				// TrySetResult does not throw if the task was already completed, for example by an
				// earlier cancel.
				_taskSource.TrySetResult(true);
			}
			else
			{
				await _page.DisplayAlert(string.Empty, message, "Ok");
			}
		}

		public async Task CancelLogin()
		{
			_taskSource.TrySetResult(false);
		}
	}
}
