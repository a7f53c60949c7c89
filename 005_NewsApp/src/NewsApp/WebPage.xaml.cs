/*
 * Loads the given address into a WebView and drives a progress bar that creeps toward 95% while
 * navigating, then completes and hides once navigation finishes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebPage : ContentPage
    {
        public WebPage(string url)
        {
            InitializeComponent();
        
            web1.Source = url;
        }
        private async void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            await progressBar.ProgressTo(1, 100, Easing.Linear);
            progressBar.IsVisible = false;
        }

        private async void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
           // Slow linear creep over seven seconds; WebView_Navigated later completes the bar and
           // hides it.
           await progressBar.ProgressTo(0.95, 7000, Easing.Linear);
           
        }
    }
}
