using NewsApp.Resources;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The splash page shown while the blog's settings, backend settings and categories load.
    /// </summary>
    public class StartPage : ContentPage
    {
        public StartPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = ApplicationColors.Navbar;
            Content = new ActivityIndicator
            {
                IsRunning = true,
                Color = ApplicationColors.Menu,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
            };
        }
    }
}
