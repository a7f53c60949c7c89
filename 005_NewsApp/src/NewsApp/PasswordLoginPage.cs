/*
 * Login screen for a blog protected by one shared password. Pressing the button does nothing while
 * the field is empty. Otherwise the password goes into App.userPassword for this run. The cookie
 * service is told whether it may store login data and gets the password only when the switch is
 * on. Then ILoginService checks the password against the blog at the base URL.
 */
using System;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Sign-in with the single password of a password-protected blog, handed to ILoginService.
    /// </summary>
    public class PasswordLoginPage : ContentPage
    {
        private readonly string _baseUrl;
        private readonly Entry _password;
        private readonly Switch _remember;

        public PasswordLoginPage(string baseUrl)
        {
            _baseUrl = baseUrl;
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
                    _password,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _remember, new Label { Text = "Angemeldet bleiben" } } },
                    login,
                }
            };
        }

        private async void OnLoginClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_password.Text))
            {
                return;
            }
            App.userPassword = _password.Text;
            var cookiesService = DependencyService.Get<ICookiesService>();
            // Set on every attempt, so the service holds the choice of the last attempt. A
            // password stored earlier is not cleared here when the switch is off.
            cookiesService.HasPermissionToStoreLoginData = _remember.IsToggled;
            if (_remember.IsToggled)
            {
                cookiesService.Password = _password.Text;
            }
            // A refused login is told to the user, who may try again.
            try
            {
                await DependencyService.Get<ILoginService>().Login(_password.Text, _baseUrl);
            }
            catch (Exception ex)
            {
                await DisplayAlert(string.Empty, ex.Message, "Ok");
            }
        }
    }
}
