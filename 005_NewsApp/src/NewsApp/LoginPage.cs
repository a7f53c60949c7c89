using System;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Sign-in with user name and password for a blog that asks for it. The credentials are kept for
    /// this run (and by the cookie service when the user allows it) and handed to ILoginService.
    /// </summary>
    public class LoginPage : ContentPage
    {
        private readonly string _baseUrl;
        private readonly Entry _user;
        private readonly Entry _password;
        private readonly Switch _remember;

        public LoginPage(string baseUrl)
        {
            _baseUrl = baseUrl;
            _user = new Entry { Placeholder = "Benutzername", Keyboard = Keyboard.Email };
            _password = new Entry { Placeholder = "Passwort", IsPassword = true };
            _remember = new Switch();
            var login = new Button { Text = "Anmelden" };
            login.Clicked += OnLoginClicked;
            Content = new StackLayout
            {
                Padding = 20,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    _user,
                    _password,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _remember, new Label { Text = "Angemeldet bleiben" } } },
                    login,
                }
            };
        }

        private async void OnLoginClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_user.Text) || string.IsNullOrEmpty(_password.Text))
            {
                return;
            }
            App.userLogin = _user.Text;
            App.userPassword = _password.Text;
            var cookiesService = DependencyService.Get<ICookiesService>();
            cookiesService.HasPermissionToStoreLoginData = _remember.IsToggled;
            if (_remember.IsToggled)
            {
                cookiesService.Login = _user.Text;
                cookiesService.Password = _password.Text;
            }
            // A refused login is told to the user, who may try again.
            try
            {
                await DependencyService.Get<ILoginService>().Login(_user.Text, _password.Text, _baseUrl);
            }
            catch (Exception ex)
            {
                await DisplayAlert(string.Empty, ex.Message, "Ok");
            }
        }
    }
}
