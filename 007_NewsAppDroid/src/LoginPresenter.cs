using System;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(LoginPresenter))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Shows the sign-in pages the Api asks for (user and password, the blog's single password, a
    /// category's password) and tells App when the main page may come back.
    /// </summary>
    public class LoginPresenter : ILoginPresenter
    {
        public event EventHandler<Page> OnShowLoginPageRequested;
        public event EventHandler<Page> OnShowCategoryLoginPageRequested;
        public event EventHandler OnShowMainPageRequested;
        public event EventHandler<bool> OnShowPageRequested;

        public string BaseUrl { set; get; }

        public void ShowOnePasswordAuthentificationPage()
        {
            Device.BeginInvokeOnMainThread(() => OnShowLoginPageRequested?.Invoke(this, new PasswordLoginPage(BaseUrl)));
        }

        public void ShowLoginPasswordAuthentificationPage()
        {
            Device.BeginInvokeOnMainThread(() => OnShowLoginPageRequested?.Invoke(this, new LoginPage(BaseUrl)));
        }

        /// <summary>
        /// OnShowPageRequested tells whether the user left without a password (true) or logged in.
        /// </summary>
        public void ShowCategoryLoginPasswordAuthentificationPage(int articleID)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var page = new ContentPage();
                var viewModel = new CategoryLoginPageViewModel(page, articleID);
                var password = new Entry { IsPassword = true, Placeholder = "Passwort" };
                password.SetBinding(Entry.TextProperty, nameof(CategoryLoginPageViewModel.Password));
                var login = new Button { Text = "Anmelden" };
                login.SetBinding(Button.CommandProperty, nameof(CategoryLoginPageViewModel.LoginCommand));
                var cancel = new Button { Text = "Abbrechen" };
                cancel.SetBinding(Button.CommandProperty, nameof(CategoryLoginPageViewModel.CancelCommand));
                page.Content = new StackLayout { Padding = 20, VerticalOptions = LayoutOptions.Center, Children = { password, login, cancel } };
                page.BindingContext = viewModel;
                var loggedIn = viewModel.LoginAsync();
                OnShowCategoryLoginPageRequested?.Invoke(this, page);
                OnShowPageRequested?.Invoke(this, !await loggedIn);
            });
        }

        /// <summary>
        /// Called by LoginService once the blog accepted the sign-in.
        /// </summary>
        public void LoginSucceeded()
        {
            Device.BeginInvokeOnMainThread(() => OnShowMainPageRequested?.Invoke(this, EventArgs.Empty));
        }
    }
}
