/*
 * Presenter that raises events asking the app to show the login, category login, main or another
 * page, and offers methods that start each authentication flow; BaseUrl can be set but not read.
 */
using System;
using Xamarin.Forms;

namespace NewsApp
{
	public interface ILoginPresenter
	{
		event EventHandler<Page> OnShowLoginPageRequested;

		event EventHandler<Page> OnShowCategoryLoginPageRequested;

		event EventHandler OnShowMainPageRequested;

		event EventHandler<bool> OnShowPageRequested;

		string BaseUrl { set; }

		void ShowOnePasswordAuthentificationPage();

		void ShowLoginPasswordAuthentificationPage();

        void ShowCategoryLoginPasswordAuthentificationPage(int articleID);
	}
}
