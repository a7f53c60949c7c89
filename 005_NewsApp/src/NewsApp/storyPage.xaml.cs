/*
 * Shows one story on a page. The constructor sets the heading from the passed title and shows an
 * interstitial ad. Each time the page appears, it reads every record under the ShortiesStory node
 * in Firebase, keeps those whose lang equals App.lan, and fills the labels from the first match
 * while a spinner runs. Share sends the shown story title.
 */
using Firebase.Database;
using Firebase.Database.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class storyPage : ContentPage
    {
        public storyPage(String title)
        {
            InitializeComponent();

            DependencyService.Get<IAdmobInterstitial>().Show("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            MainTitle.Text = title;
        }
        public async Task<List<ShortiesStory>> GetTodayStory()
        {
            // Fetches the whole node in one read, copies four fields per record, and filters by
            // language on the client.
            var data = (await new FirebaseClient("https://YOUR_FIREBASE_PROJECT.firebaseio.com/")
                .Child("ShortiesStory")
            .OnceAsync<ShortiesStory>())
            .Select(item =>
            {
                ShortiesStory md = new ShortiesStory()
                {
                    fullText = item.Object.fullText,
                    halfText = item.Object.halfText,
                    index = item.Object.index,
                    lang = item.Object.lang
                };
                return md;
            }).Where(i => i.lang == App.lan).ToList();

            return data;
        }
        async void Back_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        void BasketIcon_Clicked(object sender, EventArgs e)
        {
            DependencyService.Get<IShare>().Show("Today's Story", StoryTitle.Text + " Download Shorties app https://play.google.com/store/apps/details?id=com.example.newsapp   to read the full story", "");
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            pbar1.IsRunning = true;
            pbar1.IsVisible = true;
            List<ShortiesStory> s;
            try
            {
                s = await GetTodayStory();
            }
            catch (Exception)
            {
                s = new List<ShortiesStory>();
            }
            // Only the first matching record is shown, in the order OnceAsync returned them.
            if (s.Count > 0)
            {
                StoryTitle.Text = s[0].halfText;
                txt1.Text = s[0].fullText;
            }
            // The spinner is hidden on both the success and failure paths.
            pbar1.IsRunning = false;
            pbar1.IsVisible = false;
        }
    }
}
