/*
 * Handles this page's taps. The three category buttons open fact, hack and story pages titled with
 * two view-model strings joined by a space, and the puzzle button opens an image page. Tapping an
 * article opens its url, and sharing sends its title and url through a platform share service.
 * ReadFeed parses an RSS 2.0 feed from a uri.
 */
using CodeHollow.FeedReader;
using NewsApp.ViewModels;
using System;
using System.ServiceModel.Syndication;
using System.Xml;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    public partial class ClassicMode : ContentPage
    {
        async void Facts_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new factsPage(vm.Title1A + " " + vm.Title2A));
        }
        async void Life_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new hackPage(vm.Title1B + " " + vm.Title2B));
        }
        async void Story_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new storyPage(vm.Title1C + " " + vm.Title2C));
        }
        async void Puzzle_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new mainImage());
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }
        async void detailsTapped(object sender, EventArgs e)
        {

            // Depends on the tapped label's BindingContext being an Article; if it is not, f is
            // null and reading f.url throws.
            var f = (sender as Xamarin.Forms.Label).BindingContext as General1.Article;
            await Navigation.PushAsync(new WebPage(f.url));
        }

        public SyndicationFeed ReadFeed(String uri)
        {
            // A null or empty uri returns null without any read.
            if (String.IsNullOrEmpty(uri) == true)
                return null;
            var formatter = new Rss20FeedFormatter();

            // XmlReader.Create loads the uri synchronously, blocking the caller until the feed is
            // read.
            XmlReader xmlReader = XmlReader.Create(uri);
            formatter.ReadFrom(xmlReader);
            return formatter.Feed;
        }

        async void shareTapped(object sender, EventArgs e)
        {

            // As with the label handler, the tapped image must carry an Article as its
            // BindingContext.
            var f = (sender as Xamarin.Forms.Image).BindingContext as General1.Article;

            await DependencyService.Get<IShare>().Show("Shorties", f.title + " " + f.url + " Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");

        }
    }
}
