/*
 * Shows a page whose heading comes from the constructor argument and whose background color is
 * drawn at random from a fixed palette each time the page is built. Building the page also asks
 * the platform interstitial service to show an ad. The back button returns to the previous page,
 * and the share button hands the current text of txt1 to the platform share service.
 */
using CodeHollow.FeedReader;
using System;
using System.Collections.ObjectModel;
using Plugin.Connectivity;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Newtonsoft.Json;
using System.ServiceModel.Syndication;
using System.Net.Http;
using System.Xml.Serialization;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class hackPage : ContentPage
    {
        ObservableCollection<facts> factsList = new ObservableCollection<facts>();
        public hackPage(string title)
        {
            InitializeComponent();
            // MainTitle and mainGrid exist only after InitializeComponent has built the XAML tree,
            // so every assignment to them must follow that call.
            MainTitle.Text = title;
            Random rnd = new Random();
            // The upper bound of Next is exclusive, so thisColor is a value from 0 to 14 that
            // picks one palette entry below; for example, 3 gives #16a085.
            int thisColor = rnd.Next(0, 15);

            // DependencyService resolves the platform implementation registered for
            // IAdmobInterstitial, and this request is made each time a new page is constructed.
            var interstitial = DependencyService.Get<IAdmobInterstitial>();
            interstitial.Show("ca-app-pub-0000000000000000/0000000000");

            switch (thisColor)
            {
                case 0:
                    mainGrid.BackgroundColor = Color.FromHex("#3498db");
                    break;
                case 1:
                    mainGrid.BackgroundColor = Color.FromHex("#34495e");
                    break;
                case 2:
                    mainGrid.BackgroundColor = Color.FromHex("#d35400");
                    break;
                case 3:
                    mainGrid.BackgroundColor = Color.FromHex("#16a085");
                    break;
                case 4:
                    mainGrid.BackgroundColor = Color.FromHex("#e74c3c");
                    break;
                case 5:
                    mainGrid.BackgroundColor = Color.FromHex("#55efc4");
                    break;
                case 6:
                    mainGrid.BackgroundColor = Color.FromHex("#ff7675");
                    break;
                case 7:
                    mainGrid.BackgroundColor = Color.FromHex("#e17055");
                    break;
                case 8:
                    mainGrid.BackgroundColor = Color.FromHex("#00b894");
                    break;
                case 9:
                    mainGrid.BackgroundColor = Color.FromHex("#6c5ce7");
                    break;
                case 10:
                    mainGrid.BackgroundColor = Color.FromHex("#81ecec");
                    break;
                case 11:
                    mainGrid.BackgroundColor = Color.FromHex("#e55039");
                    break;
                case 12:
                    mainGrid.BackgroundColor = Color.FromHex("#38ada9");
                    break;
                case 13:
                    mainGrid.BackgroundColor = Color.FromHex("#78e08f");
                    break;
                case 14:
                    mainGrid.BackgroundColor = Color.FromHex("#f6b93b");
                    break;
                case 15:
                    mainGrid.BackgroundColor = Color.FromHex("#fad390");
                    break;

                default:
                    mainGrid.BackgroundColor = Color.FromHex("#009432");
                    break;
            }
        }

        private async void Back_Clicked(object sender, EventArgs e)
        {
            // Pops this page from the navigation stack, returning to the page that pushed it.
            await Navigation.PopAsync();
        }

        private void BasketIcon_Clicked(object sender, EventArgs e)
        {
            // Shares whatever txt1 currently shows, under the fixed heading, with the third
            // argument left empty.
            DependencyService.Get<IShare>().Show("Life Tips", txt1.Text, "");
        }
    }
}
