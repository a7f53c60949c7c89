/*
 * Shows a list of entries gathered from a series of RSS feeds, newest first. Building the page
 * shows an interstitial ad through a dependency service. Each time the page appears, it plays a
 * loading animation and reads fourteen feeds one after another. It maps every entry into a
 * JobData, sorts them by date and binds them to ItemsList. Tapping an entry's label opens its link
 * in a WebPage, and the other handlers push a contact page or pop back.
 */
using Lottie.Forms;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CodeHollow.FeedReader;
namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JobsPage : ContentPage
    {
        public JobsPage()
        {
            InitializeComponent();
            // The ad is requested once per new JobsPage instance, before any feed data is loaded,
            // and is not requested again on later appearances.
            Xamarin.Forms.DependencyService.Get<IAdmobInterstitial>().Show("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        }
        /// <summary>
        /// This runs on every appearance, so coming back from WebPage or contactUs fetches all
        /// fourteen feeds again and rebuilds the list from scratch.
        /// </summary>
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            AnimationView.IsVisible = true;
            AnimationView.Play();
            // Items are bound only after the last feed is read. If any read or mapping throws,
            // control jumps to the catch, the items gathered so far are dropped, and ItemsList
            // keeps whatever it showed before.
            try
            {
            // Each feed is awaited before the next one starts, so the load time is the sum of all
            // fourteen requests. The order of the reads matters only for ties in the sort below.
            var feeds = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=1&ln=en");
            ObservableCollection<JobData> newsList = new ObservableCollection<JobData>();
            foreach (var item in feeds.Items)
            {
                // The link comes from the entry's Id rather than its Link. Category holds the
                // first listed category, or null when the entry has none.
                newsList.Add(new JobData { date = item.PublishingDate, description = item.Description, title = item.Title,link=item.Id,category=item.Categories.FirstOrDefault() });
            }
            var feeds1 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=3&ln=en");
            foreach (var item1 in feeds1.Items)
            {
                newsList.Add(new JobData { date = item1.PublishingDate, description = item1.Description, title = item1.Title, link = item1.Id, category = item1.Categories.FirstOrDefault() });
            }
            var feeds2 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=7&ln=en");
            foreach (var item2 in feeds2.Items)
            {
                newsList.Add(new JobData { date = item2.PublishingDate, description = item2.Description, title = item2.Title, link = item2.Id, category = item2.Categories.FirstOrDefault() });
            }
            var feeds3 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=2&ln=en");
            foreach (var item3 in feeds3.Items)
            {
                newsList.Add(new JobData { date = item3.PublishingDate, description = item3.Description, title = item3.Title, link = item3.Id, category = item3.Categories.FirstOrDefault() });
            }
            var feeds4 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=10&ln=en");
            foreach (var item4 in feeds4.Items)
            {
                newsList.Add(new JobData { date = item4.PublishingDate, description = item4.Description, title = item4.Title, link = item4.Id, category = item4.Categories.FirstOrDefault() });
            }
            var feeds5 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=6&ln=en");
            foreach (var item5 in feeds5.Items)
            {
                newsList.Add(new JobData { date = item5.PublishingDate, description = item5.Description, title = item5.Title, link = item5.Id, category = item5.Categories.FirstOrDefault() });
            }
            var feeds6 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=16&ln=en");
            foreach (var item6 in feeds6.Items)
            {
                newsList.Add(new JobData { date = item6.PublishingDate, description = item6.Description, title = item6.Title, link = item6.Id, category = item6.Categories.FirstOrDefault() });
            }
            var feeds7 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=4&ln=en");
            foreach (var item7 in feeds7.Items)
            {
                newsList.Add(new JobData { date = item7.PublishingDate, description = item7.Description, title = item7.Title, link = item7.Id, category = item7.Categories.FirstOrDefault() });
            }
            var feeds8 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=8&ln=en");
            foreach (var item8 in feeds8.Items)
            {
                newsList.Add(new JobData { date = item8.PublishingDate, description = item8.Description, title = item8.Title, link = item8.Id, category = item8.Categories.FirstOrDefault() });
            }
            var feeds9 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=9&ln=en");
            foreach (var item9 in feeds9.Items)
            {
                newsList.Add(new JobData { date = item9.PublishingDate, description = item9.Description, title = item9.Title, link = item9.Id, category = item9.Categories.FirstOrDefault() });
            }
            var feeds10= await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=11&ln=en");
            foreach (var item10 in feeds10.Items)
            {
                newsList.Add(new JobData { date = item10.PublishingDate, description = item10.Description, title = item10.Title, link = item10.Id, category = item10.Categories.FirstOrDefault() });
            }
            var feeds11 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=12&ln=en");
            foreach (var item11 in feeds11.Items)
            {
                newsList.Add(new JobData { date = item11.PublishingDate, description = item11.Description, title = item11.Title, link = item11.Id, category = item11.Categories.FirstOrDefault() });
            }
            var feeds12 = await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=14&ln=en");
            foreach (var item12 in feeds12.Items)
            {
                newsList.Add(new JobData { date = item12.PublishingDate, description = item12.Description, title = item12.Title, link = item12.Id, category = item12.Categories.FirstOrDefault() });
            }
            var feeds13= await FeedReader.ReadAsync("https://services.india.gov.in/feed/rss?cat_id=13&ln=en");
            foreach (var item13 in feeds13.Items)
            {
                newsList.Add(new JobData { date = item13.PublishingDate, description = item13.Description, title = item13.Title, link = item13.Id, category = item13.Categories.FirstOrDefault() });
            }
            // PublishingDate is nullable, and null compares lower than any value, so undated
            // entries sort last. For example, entries dated day 3, undated and day 5 come out as
            // day 5, day 3, undated. The sort is stable, so equal dates keep their feed order. The
            // list gets a lazily sorted sequence rather than the ObservableCollection itself, so
            // later changes to newList would not show.
            ItemsList.ItemsSource = newsList.OrderByDescending(i => i.date);
            }
            catch (Exception)
            {
            }
            // The animation is hidden and stopped after the sorted list is bound or a feed fails.
            AnimationView.IsVisible = false;
            // Setting IsPlaying to false stops the animation that Play started, so it does not
            // keep running while hidden.
            AnimationView.IsPlaying = false;
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }

        private async void BasketIcon_Clicked(object sender, EventArgs e)
        {
            // PushAsync needs the page to sit inside a NavigationPage; the contact page goes on
            // top of this one.
            await Navigation.PushAsync(new contactUs());
        }
        private async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            // This expects the tapped element to be a Label whose BindingContext is the JobData of
            // its row, as set by the list's item template.
            var juice = (sender as Label).BindingContext as JobData;
            // The entry's Id, stored as link, is the address handed to WebPage.
            await Navigation.PushAsync(new WebPage(juice.link));
        }

        private async void Back_Clicked(object sender, EventArgs e)
        {
            // Removes this page from the navigation stack and returns to the page that pushed it.
            await Navigation.PopAsync();
        }
    }
}
