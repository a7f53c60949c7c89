/*
 * Code-behind for a news page that wires taps to navigation, sharing and reading article text
 * aloud, and offers helpers that download a string, parse an RSS feed and load world news records
 * from a Firebase database. Reading aloud is a toggle keyed on the play image's file name: bn1.png
 * starts speech and bn2.png stops it. App.lan picks the engine, a platform text-to-speech service
 * for "en" and Xamarin.Essentials TextToSpeech for "hi" and "ta". The Essentials path keeps a
 * CancellationTokenSource in cts so CancelSpeech can stop that speech later.
 */
using Xamarin.Forms;
using System;
using System.Net.Http;
using System.IO;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;
using CodeHollow.FeedReader;
using PanCardView;
using System.Xml;
using SkiaSharp.Views.Forms;
using SkiaSharp;
using Newtonsoft.Json;
using Firebase.Database;
using System.Linq;
using System.ServiceModel.Syndication;
using NewsApp.General1;
using Xamarin.Essentials;
using System.Threading;
using System.Threading.Tasks;

namespace NewsApp
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Text read by playTapped, which calls Length on it without a null check, so it must be
        /// set before play is tapped.
        /// </summary>
        private string speakText;

        /// <summary>
        /// A new client is made on each call, and the body is returned whatever the HTTP status
        /// code.
        /// </summary>
        public async Task<string> DownloadStringOrNull(string url)
        {

            try
            {
                var http = new HttpClient();
                var response = await http.GetAsync(url);
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                // Any failure, such as a network error, ends up here, so callers must treat null
                // as a failed download.
                return null;
            }
        }

        /// <summary>
        /// Reads the feed synchronously as RSS 2.0; a null or empty uri gives null, while
        /// unreachable or non-RSS input throws from XmlReader.Create or ReadFrom.
        /// </summary>
        public SyndicationFeed ReadFeed(string uri)
        {
            if (!string.IsNullOrEmpty(uri))
            {
                var formatter = new Rss20FeedFormatter();
                XmlReader reader = XmlReader.Create(uri);
                formatter.ReadFrom(reader);
                return formatter.Feed;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the absolute URI of the first link whose relationship type is exactly
        /// "bigimage", compared case-sensitively, or an empty string when no link matches.
        /// </summary>
        public string GetEnclosureUri(SyndicationItem item)
        {
            for (int i = 0; i < item.Links.Count; i++)
            {
                if (item.Links[i].RelationshipType == "bigimage") 
                {
                    return item.Links[i].Uri.AbsoluteUri;
                }
            }
            return "";
        }

        public async Task<List<worldNews>> GetWorldNews()
        {
            // Reads every child under worldNews in a single query and copies the six fields of
            // each record into a new object; the database keys are dropped.
            var items = (await new FirebaseClient("https://YOUR_FIREBASE_PROJECT.firebaseio.com/")
               .Child("worldNews")
               .OnceAsync<worldNews>()).Select(item => new worldNews
               {
                   author = item.Object.author,
                   description = item.Object.description,
                   link = item.Object.link,
                   publishedAt = item.Object.publishedAt,
                   title = item.Object.title,
                   urlToImage = item.Object.urlToImage
               }).ToList();
            return items;
        }

        async void detailsTapped(object sender, EventArgs e)
        {
            // A sender that is not a Label, or a binding context that is not an Article, gives
            // null here and a NullReferenceException on the following lines.
            Label ld = sender as Label;
            var article = ld.BindingContext as General1.Article;
            await Navigation.PushAsync(new WebPage(article.url));
        }

        async void settingsTapped(object sender, EventArgs e)
        {
            // The indicator shows only while PushAsync is awaited and is hidden once navigation
            // finishes.
            pbar1.IsVisible = true;
            pbar1.IsRunning = true;
            await Navigation.PushAsync(new MenuPage());
            pbar1.IsVisible = false;
            pbar1.IsRunning = false;
        }

        async void shareTapped(object sender, EventArgs e)
        {
            
            // Shares the article currently selected in castList; the third argument to Show is an
            // empty string.
            var item = castList.SelectedItem as General1.Article;
            await DependencyService.Get<IShare>().Show("Shorties",
                item.title + " " + item.url + " Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.example.newsapp", "");
        }

        public async Task SpeakNow(string text)
        {
            var locales = await TextToSpeech.GetLocalesAsync();

            // Takes the first installed locale whose language code starts with "hi"; when there is
            // none, the else branch returns the play control to its stopped state so the toggle
            // does not stay in playing mode.
            var locale = locales.Where(i => i.Language.StartsWith("hi")).FirstOrDefault();
            if (locale != null)
            {
                var settings = new SpeechOptions()
                {
                    Volume = 0.75f,
                    Pitch = 1.0f,
                    Locale = locale
                };

                // Each utterance gets a new source that replaces the old one, so CancelSpeech only
                // affects the latest speech.
                cts = new CancellationTokenSource();
                await TextToSpeech.SpeakAsync(text, settings, cancelToken: cts.Token);
            }
            else
            {
                AnimationView1.IsVisible = false;
                AnimationView1.IsPlaying = false;
                playButton.Source = "bn1.png";
                await DisplayAlert("Alert", "Your mobile doesnot support hindi langugae", "ok");
            }
        }

        public async Task SpeakNowTamil(string text)
        {
            var locales = await TextToSpeech.GetLocalesAsync();

            // Same flow as SpeakNow, but it matches language codes that start with "ta".
            var locale = locales.Where(i => i.Language.StartsWith("ta")).FirstOrDefault();
            if (locale != null)
            {
                var settings = new SpeechOptions()
                {
                    Volume = 0.75f,
                    Pitch = 1.0f,
                    Locale = locale
                };

                cts = new CancellationTokenSource();
                await TextToSpeech.SpeakAsync(text, settings, cancelToken: cts.Token);
            }
            else
            {
                AnimationView1.IsVisible = false;
                AnimationView1.IsPlaying = false;
                playButton.Source = "bn1.png";
                await DisplayAlert("Alert", "Your mobile doesnot support tamil langugae", "ok");

            }

        }

        public void CancelSpeech()
        {
            // Returns early when nothing has been spoken yet (cts is null, which ?? true counts as
            // done) or when the speech was already cancelled.
            if (cts?.IsCancellationRequested ?? true)
                return;
            cts.Cancel();
        }

        async void playTapped(object sender, EventArgs e)
        {
            var playImage = sender as Image;
            // The image file name holds the play state, with bn1.png meaning idle; the cast
            // assumes a file-based image source.
            if (((FileImageSource)playImage.Source).File == "bn1.png")
            {
                AnimationView1.IsVisible = true;
                AnimationView1.Play();
                playImage.Source = "bn2.png";

                var textToSpeech = "";
                // Caps the text at 3800 characters, so a 5000-character text is cut to its first
                // 3800 while 3800 or fewer pass unchanged.
                if (speakText.Length <= 3800)
                {
                    textToSpeech = speakText;
                }
                else
                {
                    textToSpeech = speakText.Substring(0, 3800);
                }
                // For any other language the animation keeps running and the icon stays bn2.png,
                // but nothing is spoken.
                switch (App.lan)
                {
                    case "en":
                        DependencyService.Get<ITextToSpeech>().Speak(textToSpeech);
                        break;
                    case "hi":
                        await SpeakNow(textToSpeech);
                        break;
                    case "ta":
                        await SpeakNowTamil(textToSpeech);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The stop branch always resets the animation and icon, then stops whichever
                // engine the current language uses.
                AnimationView1.IsVisible = false;
                AnimationView1.IsPlaying = false;
                playImage.Source = "bn1.png";
                switch (App.lan)
                {
                    case "en":
                        DependencyService.Get<ITextToSpeech>().Stop();
                        break;
                    case "hi":
                        CancelSpeech();
                        break;
                    case "ta":
                        CancelSpeech();
                        break;
                    default:
                        break;
                }
            }
        }

        async void Button_Clicked(object sender, EventArgs e)
        {
            var button = sender as ImageButton;
            var article = button.BindingContext as General1.Article;
            // Opens the article as a modal page, while detailsTapped pushes it onto the navigation
            // stack.
            await Navigation.PushModalAsync(new WebPage(article.url));
        }

       private void ClassicTapped(object sender, EventArgs e)
        {
            pbar1.IsRunning = true;
            pbar1.IsVisible = true;
            // Shows an interstitial ad, then swaps the application's root page for a new
            // NavigationPage around ClassicMode, which drops this page's navigation stack.
            DependencyService.Get<IAdmobInterstitial>().Show("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            Application.Current.MainPage = new NavigationPage(new ClassicMode());
            pbar1.IsRunning = false;
            pbar1.IsVisible = false;

        }
        async void TV_Clicked(object sender, EventArgs e)
        {
            // Same indicator pattern as settingsTapped, shown only while the Videos page is being
            // pushed.
            pbar1.IsRunning = true;
            pbar1.IsVisible = true;
            await Navigation.PushAsync(new Videos());
            pbar1.IsRunning = false;
            pbar1.IsVisible = false;
        }

    }

}
