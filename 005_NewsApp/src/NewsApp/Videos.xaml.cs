/*
 * Builds a fixed, two-level catalogue of live news streams each time the page appears, and lets
 * the user open one of them. OnAppearing fills twelve LiveTV collections, one per language, wraps
 * each one in a LiveNews with its language label, and assigns the outer collection to ItemsList as
 * its items source. A tap on an item reads the LiveTV bound to the tapped StackLayout and pushes a
 * TV page built from that item's URL. The other handlers only move through the navigation stack:
 * one pops back and the other pushes contactUs. No state is kept in fields, so the catalogue
 * exists only in the collection handed to the list.
 */
using System;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NewsApp.Model;
using NewsApp.VideoPages;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Videos : ContentPage
    {
        /// <summary>
        /// Only loads the XAML. The list contents are set in OnAppearing rather than here, so the
        /// page has no items until it is first shown.
        /// </summary>
        public Videos ()
		{
			// Has to run before anything else touches the view, because it creates the elements
			// declared in XAML, including the ItemsList that OnAppearing later assigns to.
			InitializeComponent ();
		}

        /// <summary>
        /// Back handler: it removes this page from the navigation stack and returns to whatever
        /// page pushed it. As an async void event handler, any exception from PopAsync is not
        /// passed back to a caller.
        /// </summary>
        async void Back_Clicked(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Builds a new contactUs instance on every click and pushes it above this page. When the
        /// user comes back from it, this page appears again and OnAppearing rebuilds the catalogue.
        /// </summary>
        async void BasketIcon_Clicked(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new contactUs());
        }

        /// <summary>
        /// Runs every time the page becomes visible, including on return from a pushed TV or
        /// contactUs page. The whole catalogue is therefore rebuilt and reassigned each time
        /// instead of being cached. Entries, their order and the order of the groups are fixed in
        /// code, so changing the list means editing the blocks below.
        /// </summary>
        protected override void OnAppearing()
        {
            // The base implementation runs first, so ContentPage's own appearing handling finishes
            // before the items are replaced.
            base.OnAppearing();

            // Outer collection with one LiveNews per language. Groups appear in the order they are
            // added below, with English first and Urdu last.
            ObservableCollection<LiveNews> liveNewsList = new ObservableCollection<LiveNews>();

            // Each inner collection is filled completely before it is attached to its LiveNews,
            // and the outer collection is filled before it is bound. No view watches these
            // collections while the additions happen one by one.
            ObservableCollection<LiveTV> englishNewsList = new ObservableCollection<LiveTV>();

            // Each LiveTV holds the displayed title, the file name of its icon image, and the URL
            // that the tap handler later passes to TV. Icon file names are not unique: the same
            // image name is set on entries in several different groups.
            englishNewsList.Add(new LiveTV()
            {
                Title = "India Today",
                VideoIcon = "en1.png",
                VideoUrl = "https://www.indiatoday.in/livetv"
            });


            englishNewsList.Add(new LiveTV()
            {
                Title = "News 18",
                VideoIcon = "od5.png",
                VideoUrl = "https://www.news18.com/livetv/"
            });

            englishNewsList.Add(new LiveTV()
            {
                Title = "ET Now",
                VideoIcon = "en2.png",
                VideoUrl = "https://timesofindia.indiatimes.com/live-tv/et-now/video"
            });

            englishNewsList.Add(new LiveTV()
            {
                Title = "NDTV Profit",
                VideoIcon = "en3.png",
                VideoUrl = "https://www.ndtv.com/video/live/channel/ndtvprofit"
            });

            englishNewsList.Add(new LiveTV()
            {
                Title = "WION",
                VideoIcon = "en4.png",
                VideoUrl = "https://www.wionews.com/live-tv"
            });

            englishNewsList.Add(new LiveTV()
            {
                Title = "NDTV English",
                VideoIcon = "en5.jpg",
                VideoUrl = "https://www.ndtv.com/video/live/channel/ndtv24x7"
            });

            // Attaches the six English entries. A LiveNews pairs the Lang label with the
            // collection holding that group's channels.
            liveNewsList.Add(new LiveNews()
            {
                Lang = "English",
                TVList = englishNewsList
            });



            // The largest group, with 26 entries, listed in the order they will appear.
            ObservableCollection<LiveTV> hindiNewsList = new ObservableCollection<LiveTV>();

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Aaj Tak",
                VideoIcon = "hi1.png",
                VideoUrl = "https://www.aajtak.in/livetv"
            });


            hindiNewsList.Add(new LiveTV()
            {
                Title = "ABP News",
                VideoIcon = "hi2.jpg",
                VideoUrl = "https://www.abplive.com/live-tv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "TV9 Hindi",
                VideoIcon = "hi3.jpg",
                VideoUrl = "https://www.tv9hindi.com/live-tv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Rajya Sabha TV",
                VideoIcon = "hi4.jpg",
                VideoUrl = "https://rstv.nic.in/live-tv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Republic Bharat",
                VideoIcon = "hi5.jpg",
                VideoUrl = "https://bharat.republicworld.com/livetv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Amar Ujala",
                VideoIcon = "hi6.jpg",
                VideoUrl = "https://www.amarujalatv.com/"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "LSTV",
                VideoIcon = "hi7.jpg",
                VideoUrl = "https://webcast.gov.in/lstvlive/"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "News Nation",
                VideoIcon = "hi8.png",
                VideoUrl = "https://www.newsnationtv.com/liveTV"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Samachar Today",
                VideoIcon = "hi9.jpg",
                VideoUrl = "https://samachartoday.co.in/livetv.php"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Bharat Samachar",
                VideoIcon = "hi10.jpg",
                VideoUrl = "https://www.bharatsamachartv.in/web/livetv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Surya News",
                VideoIcon = "hi11.jpg",
                VideoUrl = "https://www.mxplayer.in/live-tv/surya-samachar-live-channel-6006suryasamacharin"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Hindi Khabar",
                VideoIcon = "hi12.jpg",
                VideoUrl = "https://www.hindikhabar.com/live.php"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Bansal News",
                VideoIcon = "hi13.jpg",
                VideoUrl = "https://bansalnews.com/livetv/"
            });


            hindiNewsList.Add(new LiveTV()
            {
                Title = "Ind 24",
                VideoIcon = "hi14.png",
                VideoUrl = "https://www.ind24.tv/live-tv/"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Total TV",
                VideoIcon = "hi15.png",
                VideoUrl = "http://totaltv.in/live-tv/"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "Janta TV",
                VideoIcon = "hi16.png",
                VideoUrl = "https://www.jantatv.com/livetv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "1st India",
                VideoIcon = "hi17.jpg",
                VideoUrl = "https://firstindianews.com/liveTv"
            });


            hindiNewsList.Add(new LiveTV()
            {
                Title = "Sahara Samay",
                VideoIcon = "hi18.jpg",
                VideoUrl = "http://www.samaylive.com/live-tv-sahara-samay.html"
            });


            // This title also appears in the English group, with a different URL. Titles are not
            // used as keys: the tap handler reads the URL from the tapped object itself, so
            // entries that share a title each keep their own stream.
            hindiNewsList.Add(new LiveTV()
            {
                Title = "News 18",
                VideoIcon = "od5.png",
                VideoUrl = "https://hindi.news18.com/livetv/"
            });


            hindiNewsList.Add(new LiveTV()
            {
                Title = "India TV",
                VideoIcon = "hi19.png",
                VideoUrl = "https://www.indiatvnews.com/livetv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "India News",
                VideoIcon = "hi20.jpg",
                VideoUrl = "https://www.inkhabar.com/livetv/india-news-live-tv"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "News 24",
                VideoIcon = "ma2.jpg",
                VideoUrl = "https://hindi.news24online.com/live-tv/"
            });


            hindiNewsList.Add(new LiveTV()
            {
                Title = "NDTV 24",
                VideoIcon = "en5.jpg",
                VideoUrl = "https://ndtv.in/livetv-ndtvindia"
            });

            hindiNewsList.Add(new LiveTV()
            {
                Title = "CNBC Awaaz 24",
                VideoIcon = "hi21.png",
                VideoUrl = "https://m.moneycontrol.com/live_tv.php?type=awaaz"
            });
            hindiNewsList.Add(new LiveTV()
            {
                Title = "Tez News",
                VideoIcon = "hi22.jpg",
                VideoUrl = "https://www.aajtak.in/tez-livetv"
            });
            hindiNewsList.Add(new LiveTV()
            {
                Title = "Mirror Now",
                VideoIcon = "hi23.jpg",
                VideoUrl = "https://www.timesnownews.com/live-tv/mirror-now"
            });





            // Hindi becomes the second group, right after English.
            liveNewsList.Add(new LiveNews()
            {
                Lang = "Hindi",
                TVList = hindiNewsList
            });



            // Odia group, with eight entries.
            ObservableCollection<LiveTV> odiaNewsList = new ObservableCollection<LiveTV>();

            odiaNewsList.Add(new LiveTV()
            {
                Title = "Odia TV",
                VideoIcon = "od1.png",
                VideoUrl = "https://odishatv.in/live-tv"
            });


            odiaNewsList.Add(new LiveTV()
            {
                Title = "Kanak News",
                VideoIcon = "od2.png",
                VideoUrl = "https://kanaknews.com/live-streaming/"
            });

            odiaNewsList.Add(new LiveTV()
            {
                Title = "MBC TV",
                VideoIcon = "od3.jpg",
                VideoUrl = "https://mbctv.co.in/live-news-latest-live-news-streaming-mbctv-news/"
            });

            odiaNewsList.Add(new LiveTV()
            {
                Title = "Naxatra News",
                VideoIcon = "od4.jpg",
                VideoUrl = "https://www.mxplayer.in/live-tv/naxatra-news-channel-live-channel-7065naxatranewsin"
            });

            odiaNewsList.Add(new LiveTV()
            {
                Title = "News 18 Odia",
                VideoIcon = "od5.png",
                VideoUrl = "https://www.onlinechannels.live/news18-odia/"
            });

            odiaNewsList.Add(new LiveTV()
            {
                Title = "Kalinga TV",
                VideoIcon = "od6.jpg",
                VideoUrl = "https://kalingatv.com/live/"
            });

            odiaNewsList.Add(new LiveTV()
            {
                Title = "Nandighosha TV",
                VideoIcon = "od7.jpg",
                VideoUrl = "https://nandighoshatv.com/live/"
            });

            odiaNewsList.Add(new LiveTV()
            {
                Title = "Zee News",
                VideoIcon = "od8.png",
                VideoUrl = "https://zeenews.india.com/hindi/zeeodisha/live-tv"
            });

            liveNewsList.Add(new LiveNews()
            {
                Lang = "Odia",
                TVList = odiaNewsList
            });




            // Kannada group, with three entries.
            ObservableCollection<LiveTV> kannadaNewsList = new ObservableCollection<LiveTV>();

            kannadaNewsList.Add(new LiveTV()
            {
                Title = "TV9 Kannada",
                VideoIcon = "ud1.jpg",
                VideoUrl = "https://tv9kannada.com/live-tv"
            });


            kannadaNewsList.Add(new LiveTV()
            {
                Title = "Suvarna",
                VideoIcon = "ud2.jpg",
                VideoUrl = "https://kannada.asianetnews.com/live-tv"
            });


            kannadaNewsList.Add(new LiveTV()
            {
                Title = "News 18",
                VideoIcon = "od5.png",
                VideoUrl = "https://kannada.news18.com/live-tv/"
            });



            liveNewsList.Add(new LiveNews()
            {
                Lang = "Kannada",
                TVList = kannadaNewsList
            });




            // Telugu group, with three entries.
            ObservableCollection<LiveTV> teluguNewsList = new ObservableCollection<LiveTV>();

            teluguNewsList.Add(new LiveTV()
            {
                Title = "TV9 Telugu",
                VideoIcon = "te1.jpg",
                VideoUrl = "https://tv9telugu.com/live-tv"
            });


            teluguNewsList.Add(new LiveTV()
            {
                Title = "Sakshi TV",
                VideoIcon = "te2.png",
                VideoUrl = "https://www.sakshi.com/video/live"
            });


            teluguNewsList.Add(new LiveTV()
            {
                Title = "Ntv News",
                VideoIcon = "te3.png",
                VideoUrl = "https://www.youtube.com/watch?v=HUiHKse-YgM"
            });



            liveNewsList.Add(new LiveNews()
            {
                Lang = "Telugu",
                TVList = teluguNewsList
            });




            // Marathi group, with two entries.
            ObservableCollection<LiveTV> marathiNewsList = new ObservableCollection<LiveTV>();

            marathiNewsList.Add(new LiveTV()
            {
                Title = "ABP Maza",
                VideoIcon = "mt1.png",
                VideoUrl = "https://marathi.abplive.com/live-tv"
            });


            marathiNewsList.Add(new LiveTV()
            {
                Title = "Zee News",
                VideoIcon = "od8.png",
                VideoUrl = "https://zeenews.india.com/marathi/live"
            });

            liveNewsList.Add(new LiveNews()
            {
                Lang = "Marathi",
                TVList = marathiNewsList
            });



            // The group built from this collection is labelled Bangla, the Lang value set below,
            // not the name of the variable. It holds four entries.
            ObservableCollection<LiveTV> bengaliNewsList = new ObservableCollection<LiveTV>();

            bengaliNewsList.Add(new LiveTV()
            {
                Title = "ABP Ananda",
                VideoIcon = "ba11.png",
                VideoUrl = "https://bengali.abplive.com/live-tv"
            });


            bengaliNewsList.Add(new LiveTV()
            {
                Title = "Zee News",
                VideoIcon = "od8.png",
                VideoUrl = "https://zeenews.india.com/bengali/live-tv"
            });

            bengaliNewsList.Add(new LiveTV()
            {
                Title = "News 18",
                VideoIcon = "od5.png",
                VideoUrl = "https://bengali.news18.com/live-tv/"
            });

            bengaliNewsList.Add(new LiveTV()
            {
                Title = "Asianet",
                VideoIcon = "ba2.png",
                VideoUrl = "https://bangla.asianetnews.com/live-tv"
            });




            liveNewsList.Add(new LiveNews()
            {
                Lang = "Bangla",
                TVList = bengaliNewsList
            });



            // Tamil group, with two entries.
            ObservableCollection<LiveTV> tamilNewsList = new ObservableCollection<LiveTV>();

            tamilNewsList.Add(new LiveTV()
            {
                Title = "News 18",
                VideoIcon = "od5.png",
                VideoUrl = "https://tamil.news18.com/live-tv/"
            });


            tamilNewsList.Add(new LiveTV()
            {
                Title = "Captain News",
                VideoIcon = "ta1.jpg",
                VideoUrl = "https://tamilnewslive.com/captain-tv-news-live-online/"
            });


            liveNewsList.Add(new LiveNews()
            {
                Lang = "Tamil",
                TVList = tamilNewsList
            });

            // Malayalam group, with five entries.
            ObservableCollection<LiveTV> malayalamNewsList = new ObservableCollection<LiveTV>();

            malayalamNewsList.Add(new LiveTV()
            {
                Title = "Media One",
                VideoIcon = "ma1.jpg",
                VideoUrl = "https://www.mediaoneonline.com/live-tv"
            });


            malayalamNewsList.Add(new LiveTV()
            {
                Title = "News18",
                VideoIcon = "od5.png",
                VideoUrl = "https://malayalam.news18.com/live-tv/"
            });

            malayalamNewsList.Add(new LiveTV()
            {
                Title = "News24",
                VideoIcon = "ta1.jpg",
                VideoUrl = "https://news24online.com/live-tv/"
            });

            malayalamNewsList.Add(new LiveTV()
            {
                Title = "Manorama",
                VideoIcon = "ta1.png",
                VideoUrl = "https://www.manoramanews.com/videos.livetv.html"
            });

            malayalamNewsList.Add(new LiveTV()
            {
                Title = "Asianet",
                VideoIcon = "ba2.jpg",
                VideoUrl = "https://www.asianetnews.com/live-tv"
            });


            liveNewsList.Add(new LiveNews()
            {
                Lang = "Malayalam",
                TVList = malayalamNewsList
            });




            // Gujarati group, with two entries.
            ObservableCollection<LiveTV> gujaratiNewsList = new ObservableCollection<LiveTV>();

            gujaratiNewsList.Add(new LiveTV()
            {
                Title = "GSTV",
                VideoIcon = "ma1.jpg",
                VideoUrl = "https://www.gstv.in/live/"
            });


            gujaratiNewsList.Add(new LiveTV()
            {
                Title = "News18",
                VideoIcon = "od5.png",
                VideoUrl = "https://gujarati.news18.com/live-tv/"
            });




            liveNewsList.Add(new LiveNews()
            {
                Lang = "Gujarati",
                TVList = gujaratiNewsList
            });



            // A group with a single entry is still wrapped in its own LiveNews and added to the
            // outer list like the larger ones.
            ObservableCollection<LiveTV> sanskritNewsList = new ObservableCollection<LiveTV>();

            sanskritNewsList.Add(new LiveTV()
            {
                Title = "Vaarta",
                VideoIcon = "sa1.jpg",
                VideoUrl = "http://ddnews.gov.in/hi/videos/national/vaarta-sanskrit-news-।-देश-दुनिया-की-तमाम-अहम-ख़बरें-संस्कृत-में-%C2%A0-76"
            });





            liveNewsList.Add(new LiveNews()
            {
                Lang = "Sanskrit",
                TVList = sanskritNewsList
            });

            // Urdu group, with three entries, added last.
            ObservableCollection<LiveTV> urduNewsList = new ObservableCollection<LiveTV>();

            urduNewsList.Add(new LiveTV()
            {
                Title = "Aalami Sahara",
                VideoIcon = "ud1.jpg",
                VideoUrl = "http://www.samaylive.com/live-tv-urdu.html"
            });


            urduNewsList.Add(new LiveTV()
            {
                Title = "Zee Salaam",
                VideoIcon = "ud2.jpg",
                VideoUrl = "https://zeenews.india.com/hindi/zeesalaam/live-tv"
            });


            urduNewsList.Add(new LiveTV()
            {
                Title = "News 18",
                VideoIcon = "od5.png",
                VideoUrl = "https://urdu.news18.com/live-tv/"
            });




            liveNewsList.Add(new LiveNews()
            {
                Lang = "Urdu",
                TVList = urduNewsList
            });





            // The completed outer collection is assigned in one step. On every appearance this
            // swaps in a fresh collection, replacing the previous one instead of appending to it,
            // so groups are never doubled. Worked count of what the list receives: 6 + 26 + 8 + 3
            // + 3 + 2 + 4 + 2 + 5 + 2 + 1 + 3 = 65 entries in 12 groups.
            ItemsList.ItemsSource = liveNewsList;


        }

        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Tap handler for a channel item. It expects the sender to be the StackLayout of one item,
        /// with that item's LiveTV as its BindingContext, because the layout inherits the data of
        /// the item it displays.
        /// </summary>
        async void TapGestureRecognizer_Tapped_1(System.Object sender, System.EventArgs e)
        {
            // The as casts give null when the sender is not a StackLayout or its context is not a
            // LiveTV. In that case the next line throws a NullReferenceException inside an async
            // void handler.
            var mysection = (sender as StackLayout).BindingContext as LiveTV;
            // Only the URL is taken from the selected entry; its title and icon are not passed on.
            var videoUrl = mysection.VideoUrl;
            // A new TV instance is created on every tap and given just the URL string. Returning
            // from it brings this page back and runs OnAppearing again.
            await Navigation.PushAsync(new TV(videoUrl));
        }
    }
}
