/*
 * Sets up a page that shows the given title and an interstitial ad, then paints its main grid with
 * a color picked at random from a fixed set. The only work happens in the constructor, so a new
 * color and a new ad request come with every page instance. The facts collection starts empty when
 * the page is created.
 */
using CodeHollow.FeedReader;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class factsPage : ContentPage
    {
        ObservableCollection<facts> factsList = new ObservableCollection<facts>();
        /// <summary>
        /// InitializeComponent must come first, because MainTitle and mainGrid are the XAML-named
        /// elements it creates and would still be null before it runs.
        /// </summary>
        public factsPage(string title)
        {
            InitializeComponent();
            MainTitle.Text = title;
            Random rnd = new Random();
            // Next has an exclusive upper bound, so num falls in 0 through 14.
            int num = rnd.Next(0, 15);
            // DependencyService resolves whichever platform implementation of IAdmobInterstitial
            // is registered, so the ad display is handled per platform. The ad call doesn't affect
            // the color chosen below.
            DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-0000000000000000/0000000000");

            // Each case maps num to one hex color for the grid background; for example, num 9
            // selects #6c5ce7 and num 3 selects #16a085.
            switch (num)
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
    }
}
