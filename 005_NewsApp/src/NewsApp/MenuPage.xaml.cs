/*
 * Implements a menu page that sends the user's choice back to the page below it and then pops
 * itself. A category tap sends its name, and a typed or spoken search phrase is sent with "["
 * appended; both go out as a "pendingOrder" message. Other taps open pages, launch external links
 * or reset the stored settings. A storyboard holds two layouts, built from the page size whenever
 * it changes, and scrolling switches between them: the search area sits expanded at the top of the
 * scroll and collapses into the top icon row once scrolling starts. Speech results reach the page
 * through MessagingCenter subscriptions made in the constructor.
 */
using NewsApp.Controls;
using NewsApp.Model;
using System;
using System.Net.Http;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CodeHollow.FeedReader;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        // You will notice that we play with visibility/enabled and isEnabled properties.
        // It could be done way better with an MVVM pattern but to make it simple to
        // everyone we are keeping it simple!

        private Storyboard _storyboard = new Storyboard();
        /// <summary>
        /// Resolved from DependencyService in the constructor; if that lookup throws, the field
        /// stays null.
        /// </summary>
        private ISpeechToText _speechRecongnitionInstance;
        /// <summary>
        /// Gap in layout units used by every rectangle computed in MainPage_SizeChanged, both
        /// between views and from the page edges.
        /// </summary>
        private const int   margin            = 20;
        /// <summary>
        /// Delay in milliseconds for which ScrollContainer stays disabled after each storyboard
        /// transition starts.
        /// </summary>
        private const int   animationSpeed    = 250;
        /// <summary>
        /// Remembers the last state passed to the storyboard, so repeated Scrolled events do not
        /// restart a transition that is already applied.
        /// </summary>
        private States      CurrentState      = States.SearchExpanded;

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Subscribe to the Scrolled event to detect scrolling actions within the ScrollView...
            ScrollContainer.Scrolled += ScrollContainer_Scrolled;
        }

        /// <summary>
        /// Goes to SearchHidden when ScrollY is above 0 and to SearchExpanded when it is exactly 0;
        /// otherwise it does nothing. For example, scrolling from 0 to 40 hides the header, and a
        /// later event at 80 falls through both branches because the state is already SearchHidden.
        /// </summary>
        private async void ScrollContainer_Scrolled(object sender, ScrolledEventArgs e)
        {
            if (e.ScrollY > 0 && CurrentState != States.SearchHidden)
            {
                // Hide Header if scrolling down...
                _storyboard.Go(States.SearchHidden, animate: true);
                // The state is set right after Go, so Scrolled events raised while the animation
                // runs do not trigger it again.
                CurrentState = States.SearchHidden;

                // Input to the scroll container is blocked for animationSpeed ms while its bounds
                // animate, then restored.
                ScrollContainer.IsEnabled = false;
                await Task.Delay(animationSpeed);
                ScrollContainer.IsEnabled = true;
            }
            else if(e.ScrollY == 0 && CurrentState != States.SearchExpanded)
            {
                // Show Header if reached the top of the scroll...
                _storyboard.Go(States.SearchExpanded, animate: true);
                CurrentState = States.SearchExpanded;

                // Same blocking as in the hide branch, for the expand animation.
                ScrollContainer.IsEnabled = false;
                await Task.Delay(animationSpeed);
                ScrollContainer.IsEnabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the storyboard on every size change because each rectangle depends on the page
        /// size and the current sizes of the icons. The expanded layout is applied at once through
        /// SetLayoutBounds, while the hidden rectangles are only stored in the storyboard.
        /// CurrentState is not changed here.
        /// </summary>
        void MainPage_SizeChanged(object sender, EventArgs e)
        {
            // We set up a Storyboard to be able to animate the layout of different views...
            // This configures this MainPage view to animate valid properties when the "Go" action
            // is called for each set of actions accordingly to the "States" enum defined below.
            _storyboard = new Storyboard();

            // Grab the page size
            var pageWidth = Width;
            var pageHeight = Height;

            // The Layout of the "Search Expanded" state...
            var shareIconRectExpanded = new Rectangle(
                pageWidth - (ShareIcon.Width + margin),
                margin,
                ShareIcon.Width,
                ShareIcon.Height);
            // The share icon is pinned to the top right: with a page width of 400 and an icon
            // width of 40, x = 400 - 60 = 340 and y = 20. It appears in neither storyboard scene,
            // so it never moves between states.
            AbsoluteLayout.SetLayoutBounds(ShareIcon, shareIconRectExpanded);

            // In the expanded state the search icon sits at the left margin on the fixed row y =
            // 150.
            var searchIconRectExpanded = new Rectangle(
                margin,
                150,
                SearchIcon.Width,
                SearchIcon.Height);
            AbsoluteLayout.SetLayoutBounds(SearchIcon, searchIconRectExpanded);

            // In the hidden state the search icon moves to the top row, left of the settings icon.
            // With the share icon's left edge at 340 and both icons 40 wide, x = 340 - (20 + 40 +
            // 20 + 40) = 220.
            var searchIconRectHidden = new Rectangle(
                ShareIcon.Bounds.Left - (margin + SettingsIcon.Width + margin + SearchIcon.Width),
                margin,
                SearchIcon.Width,
                SearchIcon.Height);

            var settingsIconRectExpanded = new Rectangle(
                pageWidth - (SettingsIcon.Width + margin),
                150,
                SettingsIcon.Width,
                SettingsIcon.Height);
            // The settings icon sits on the same y = 150 row as the search icon, at the right
            // margin.
            AbsoluteLayout.SetLayoutBounds(SettingsIcon, settingsIconRectExpanded);

            // The Layout of the "Search Hidden" state...
            var settingsIconRectHidden = new Rectangle(
                ShareIcon.Bounds.Left - (margin + SettingsIcon.Width),
                margin,
                SettingsIcon.Width,
                SettingsIcon.Height);

            // The search bar background runs from the left margin to the settings icon's current X
            // minus two margins.
            var searchBackgroundRect = new Rectangle(
                margin,
                150,
                SettingsIcon.Bounds.X - (margin * 2),
                SearchBackground.Height);
            AbsoluteLayout.SetLayoutBounds(SearchBackground, searchBackgroundRect);

            // When hidden, the background takes the settings icon's size and the same position as
            // the hidden search icon, so it shrinks onto that icon.
            var searchBackgroundRectHidden = new Rectangle(
                ShareIcon.Bounds.Left - (margin + SettingsIcon.Width + margin + SearchIcon.Width),
                margin,
                SettingsIcon.Width,
                SettingsIcon.Height);

            // The list starts one margin below the search icon's current bottom edge and fills the
            // rest of the page height, inset by a margin on each side.
            var scrollContainerRectExpanded = new Rectangle(
                margin,
                SearchIcon.Bounds.Bottom + margin,
                pageWidth - (margin * 2),
                pageHeight - (SearchIcon.Bounds.Bottom + margin));
            AbsoluteLayout.SetLayoutBounds(ScrollContainer, scrollContainerRectExpanded);

            // When hidden, the list starts below the top icon row. For a share icon 40 high, y =
            // 20 + 40 + 20 = 80, and the height is pageHeight - 80.
            var scrollContainerRectHidden = new Rectangle(
                margin,
                margin + ShareIcon.Height + margin,
                pageWidth - (margin * 2),
                pageHeight - (margin + ShareIcon.Height + margin));

            // Here we create the Animation Scenes, saving the
            // intended layouts for the different views...
            _storyboard.Add(States.SearchExpanded, new[]
            {
                new ViewTransition(Header, AnimationType.Opacity, 1),
                new ViewTransition(SearchEntry, AnimationType.Opacity, 1),
                new ViewTransition(SettingsIcon, AnimationType.Layout, settingsIconRectExpanded),
                new ViewTransition(SearchIcon, AnimationType.Layout, searchIconRectExpanded),
                new ViewTransition(SearchBackground, AnimationType.Layout, searchBackgroundRect),
                new ViewTransition(ScrollContainer, AnimationType.Layout, scrollContainerRectExpanded)
            });

            // Header and SearchEntry fade to 0.01 opacity rather than 0.
            _storyboard.Add(States.SearchHidden, new[]
            {
                new ViewTransition(Header, AnimationType.Opacity, 0.01),
                new ViewTransition(SearchEntry, AnimationType.Opacity, 0.01),
                new ViewTransition(SettingsIcon, AnimationType.Layout, settingsIconRectHidden),
                new ViewTransition(SearchIcon, AnimationType.Layout, searchIconRectHidden),
                new ViewTransition(SearchBackground, AnimationType.Layout, searchBackgroundRectHidden),
                new ViewTransition(ScrollContainer, AnimationType.Layout, scrollContainerRectHidden)
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Detaches the layout handler that the constructor attached.
            SizeChanged -= MainPage_SizeChanged;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }
        public MenuPage()
        {
            InitializeComponent();

            this.SizeChanged += MainPage_SizeChanged;

            try
            {
                // Any exception from the lookup is swallowed, so a page without a speech service
                // still loads.
                _speechRecongnitionInstance = DependencyService.Get<ISpeechToText>();
            }
            catch (Exception ex)
            {
            }

            // Recognized text from ISpeechToText senders takes the same path as a typed search.
            MessagingCenter.Subscribe<ISpeechToText, string>(this, "STT", (sender, args) =>
            {
                SpeechToTextFinalResultRecieved(args);
            });

            // The "Final" message re-enables the settings icon, which starts speech input.
            MessagingCenter.Subscribe<ISpeechToText>(this, "Final", (sender) =>
            {
                SettingsIcon.IsEnabled = true;
            });

            // MessagingCenter matches subscriptions on the sender type as well as the message
            // name. This second "STT" subscription picks up the same message sent by an
            // IMessageSender.
            MessagingCenter.Subscribe<IMessageSender, string>(this, "STT", (sender, args) =>
            {
                SpeechToTextFinalResultRecieved(args);
            });
        }

        /// <summary>
        /// Null or empty text is ignored. Non-empty text is sent with "[" appended, the same format
        /// Search_Clicked and SearchEntry_Completed use. This sets search phrases apart from the
        /// plain category names that TapGestureRecognizer_Tapped sends. Any exception, including
        /// one from PopAsync, is swallowed.
        /// </summary>
        private async void SpeechToTextFinalResultRecieved(string args)
        {
            try
            {
                
                if (!string.IsNullOrEmpty(args))
                {
                    MessagingCenter.Send(this, "pendingOrder", args+ "[");
                    await Navigation.PopAsync();
                }
            }
            catch(Exception ex)
            {
            }
        }

        async void Back_Clicked(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopAsync();
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Takes the id from the tapped ProductDisplay's MenuData binding context. Ids 1 to 9
            // send a category name and pop the page. Id 10 resets the app, 11 and 13 open external
            // links, and 12 and 14 push pages. Any other id does nothing.
            switch (((sender as ProductDisplay).BindingContext as MenuData).id)
            {
                case 1:
                    MessagingCenter.Send(this, "pendingOrder", "Business");
                    await Navigation.PopAsync();
                    break;
                case 2:
                    MessagingCenter.Send(this, "pendingOrder", "Entertainment");
                    await Navigation.PopAsync();
                    break;
                case 3:
                    MessagingCenter.Send(this, "pendingOrder", "Health");
                    await Navigation.PopAsync();
                    break;
                case 4:
                    MessagingCenter.Send(this, "pendingOrder", "Astrology");
                    await Navigation.PopAsync();
                    break;
                case 5:
                    MessagingCenter.Send(this, "pendingOrder", "Sports");
                    await Navigation.PopAsync();
                    break;
                case 6:
                    MessagingCenter.Send(this, "pendingOrder", "Technology");
                    await Navigation.PopAsync();
                    break;
                case 7:
                    MessagingCenter.Send(this, "pendingOrder", "Education");
                    await Navigation.PopAsync();
                    break;
                case 8:
                    MessagingCenter.Send(this, "pendingOrder", "General");
                    await Navigation.PopAsync();
                    break;
                case 9:
                    MessagingCenter.Send(this, "pendingOrder", "World");
                    await Navigation.PopAsync();
                    break;
                case 10:
                    // Writes an empty string through each of the three storage services before the
                    // app restarts at the language page.
                    DependencyService.Get<IFileSer>().WriteFile("");
                    DependencyService.Get<ITimeService>().WriteFile("");
                    DependencyService.Get<ILanguageService>().WriteFile("");
                    DependencyService.Get<IAdmobInterstitial>().Show("ADMOB_INTERSTITIAL_AD_UNIT_ID");
                    // Replacing MainPage, rather than pushing, drops the whole current navigation
                    // stack.
                    Application.Current.MainPage = new languagePage();


                    break;
                case 11:
                    await Launcher.OpenAsync(new Uri("https://play.google.com/store/apps/details?id=com.shorties.newsapp"));
                    break;
                case 12:
                    await Navigation.PushAsync(new contactUs());
                    break;
                case 13:
                    await Launcher.OpenAsync(new Uri("https://files.example/document/view"));
                    break;

                case 14:
                    await Navigation.PushAsync(new JobsPage());
                    break;
                default:
                    break;
            }
        }

        void BasketIcon_Clicked(System.Object sender, System.EventArgs e)
        {
            IShare share = DependencyService.Get<IShare>();

            // Chooses the share text by the code in App.lan, and every case returns right after
            // Show. Codes not listed fall to the default, which uses the same text as "en".
            switch (App.lan)
            {
                case "en":
                    share.Show("NewsApp", "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "hi":
                    share.Show("NewsApp", "बहुत बढ़िया समाचार ऐप, स्थानीय और साथ ही दुनिया के सभी कोनों से नवीनतम अपडेट प्राप्त करें। सभी रोमांचक समाचारों की सुर्खियाँ पाने के लिए अभी शॉर्टीज़ ऐप डाउनलोड करें https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "te":
                    share.Show("NewsApp", "అద్భుత వార్తల అనువర్తనం, స్థానిక మరియు అన్ని ప్రపంచ మూలల నుండి తాజా నవీకరణలను పొందండి. అన్ని ఉత్తేజకరమైన వార్తల ముఖ్యాంశాలను పొందడానికి షార్టీస్ అనువర్తనాన్ని డౌన్\u200Cలోడ్ చేయండి  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "ta":
                    share.Show("NewsApp", "அற்புதமான செய்தி பயன்பாடு, உள்ளூர் மற்றும் அனைத்து உலக மூலைகளிலிருந்தும் சமீபத்திய புதுப்பிப்புகளைப் பெறுங்கள். அனைத்து அற்புதமான செய்தித் தலைப்புகளையும் பெற ஷார்ட்ஸ் பயன்பாட்டைப் பதிவிறக்குக  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "ma":
                    share.Show("NewsApp", "ആകർഷണീയമായ വാർത്താ അപ്ലിക്കേഷൻ, പ്രാദേശിക, എല്ലാ ലോക കോണുകളിൽ നിന്നും ഏറ്റവും പുതിയ അപ്\u200Cഡേറ്റുകൾ നേടുക. ആവേശകരമായ എല്ലാ വാർത്താ തലക്കെട്ടുകളും ലഭിക്കാൻ ഷോർട്ടീസ് അപ്ലിക്കേഷൻ ഇപ്പോൾ ഡൗൺലോഡുചെയ്യുക  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "ba":
                    share.Show("NewsApp", "অসাধারণ সংবাদ অ্যাপ্লিকেশন, স্থানীয় পাশাপাশি সমস্ত বিশ্বের কর্নারের কাছ থেকে সর্বশেষ আপডেটগুলি পান all সমস্ত উত্তেজনাপূর্ণ নিউজ শিরোনাম পেতে এখনই শর্টস অ্যাপ্লিকেশনটি ডাউনলোড করুন  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "mt":
                    share.Show("NewsApp", "अद्भुत बातमी अॅप, स्थानिक तसेच सर्व जगाच्या कानाकोप from्यांकडून नवीनतम अद्यतने मिळवा. सर्व रोमांचक बातम्या मथळे प्राप्त करण्यासाठी आता शॉर्टीज अ\u200Dॅप डाउनलोड करा. https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "od":
                    share.Show("NewsApp", "ଚମତ୍କାର ନ୍ୟୁଜ୍ ଆପ୍, ସ୍ଥାନୀୟ ତଥା ସମସ୍ତ କୋଣରୁ ସର୍ବଶେଷ ଅଦ୍ୟତନଗୁଡିକ ପ୍ରାପ୍ତ କରନ୍ତୁ | ସମସ୍ତ ରୋମାଞ୍ଚକର ଖବର ହେଡଲାଇନ୍ ପାଇବାକୁ ସର୍ଟସ ଆପ୍ ଡାଉନଲୋଡ୍ କରନ୍ତୁ  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "ka":
                    share.Show("NewsApp", "ಅದ್ಭುತ ಸುದ್ದಿ ಅಪ್ಲಿಕೇಶನ್, ಸ್ಥಳೀಯ ಮತ್ತು ಎಲ್ಲಾ ವಿಶ್ವ ಮೂಲೆಗಳಿಂದ ಇತ್ತೀಚಿನ ನವೀಕರಣಗಳನ್ನು ಪಡೆಯಿರಿ. ಎಲ್ಲಾ ರೋಚಕ ಸುದ್ದಿ ಮುಖ್ಯಾಂಶಗಳನ್ನು ಪಡೆಯಲು ಶಾರ್ಟೀಸ್ ಅಪ್ಲಿಕೇಶನ್ ಅನ್ನು ಡೌನ್\u200Cಲೋಡ್ ಮಾಡಿ  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                case "gu":
                    share.Show("NewsApp", "અદ્ભુત સમાચાર એપ્લિકેશન, સ્થાનિક તેમજ તમામ વિશ્વના ખૂણાઓ તરફથી નવીનતમ અપડેટ્સ મેળવો. બધા ઉત્તેજક સમાચાર હેડલાઇન્સ મેળવવા માટે હવે શોર્ટ્સ એપ્લિકેશનને ડાઉનલોડ કરો  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

                default:
                    share.Show("NewsApp", "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    return;

            }
            
        }

        private async void Facts_Clicked(object sender, EventArgs e)
        {
            // The facts page receives the two title parts joined by a single space; Life_Clicked
            // and Story_Clicked do the same with their own title pairs.
            await Navigation.PushAsync(new factsPage(vm.Title1A+" "+ vm.Title2A));
        }

        private async void Life_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new hackPage(vm.Title1B+" "+ vm.Title2B));
        }

        private async void Story_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new storyPage(vm.Title1C+" "+ vm.Title2C));
        }

        private async void Puzzle_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new mainImage());
        }

        /// <summary>
        /// Unlike SearchEntry_Completed, an empty entry here shows an alert instead of doing
        /// nothing.
        /// </summary>
        private async void Search_Clicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(SearchEntry.Text))
            {
                // The "[" suffix marks the text as a search phrase, as in
                // SpeechToTextFinalResultRecieved.
                MessagingCenter.Send(this, "pendingOrder", SearchEntry.Text+"[");
                await Navigation.PopAsync();
            }
            else
            {
                await DisplayAlert("Alert", "Please enter search phrase", "Ok");
            }
        }

        private async void SearchEntry_Completed(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(SearchEntry.Text))
            {
                MessagingCenter.Send(this, "pendingOrder", SearchEntry.Text+"[");
                await Navigation.PopAsync();
            }
        }

        private void SettingsIcon_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Recognition results arrive later as "STT" messages handled by the constructor's
                // subscriptions. If the service lookup failed, the call on the null field throws
                // and is caught here.
                _speechRecongnitionInstance.StartSpeechToText();
            }
            catch(Exception ex)
            {
 
            }
        }

        /// <summary>
        /// Keys for the two storyboard scenes built in MainPage_SizeChanged and switched by
        /// ScrollContainer_Scrolled.
        /// </summary>
        private enum States
        {
            SearchExpanded,
            SearchHidden
        }
    }
}
