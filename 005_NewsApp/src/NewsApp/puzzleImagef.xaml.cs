/*
 * Opens a page that asks the platform to show an interstitial ad, then sets mn1's Source to the
 * given URL.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;

using CodeHollow.FeedReader;
using System.Net.Http;
using System.ServiceModel.Syndication;
using NewsApp.General1;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class puzzleImagef : ContentPage
    {
        public puzzleImagef(String url)
        {
            // This must run first, because it creates the XAML-declared mn1 used below.
            InitializeComponent();
            // DependencyService.Get resolves the platform implementation of IAdmobInterstitial.
            DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");
            mn1.Source = url;
           
        }

        
    }
}
