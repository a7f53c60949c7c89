/*
 * Code-behind for a page that binds its XAML controls to a newly created ClassicViewModel and
 * handles two button taps. The share handler picks a promotional message by the current App.lan
 * language code and passes it to the platform IShare service obtained through DependencyService.
 * The back handler replaces the application's root page instead of popping a navigation stack. The
 * view model is created once per page instance, in the constructor.
 */
using NewsApp.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NewsApp.Models;
using NewsApp.ViewModels;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClassicMode : ContentPage
    {
        ClassicViewModel vm;
        public ClassicMode()
        {
            InitializeComponent();
           // The view model is created after InitializeComponent and then set as the
           // BindingContext, so bindings declared in the XAML resolve against it.
           vm = new ClassicViewModel();
            BindingContext = vm;
        }

        /// <summary>
        /// Runs when the share button is tapped and ignores both sender and e; nothing is returned,
        /// because the platform service presents the share UI.
        /// </summary>
        private void BasketIcon_Clicked(object sender, EventArgs e)
        {
            // DependencyService resolves whichever IShare implementation the running platform
            // project has registered, so the share behaviour itself lives outside this page.
            IShare ishare = DependencyService.Get<IShare>();
            // Each recognised code in App.lan selects one prebuilt localized message. In every
            // branch the title is "NewsApp" and the third argument is an empty string.
            switch (App.lan)
            {
                case "en":
                    ishare.Show("NewsApp", "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "hi":
                    ishare.Show("NewsApp", "बहुत बढ़िया समाचार ऐप, स्थानीय और साथ ही दुनिया के सभी कोनों से नवीनतम अपडेट प्राप्त करें। सभी रोमांचक समाचारों की सुर्खियाँ पाने के लिए अभी शॉर्टीज़ ऐप डाउनलोड करें https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "te":
                    ishare.Show("NewsApp", "అద్భుత వార్తల అనువర్తనం, స్థానిక మరియు అన్ని ప్రపంచ మూలల నుండి తాజా నవీకరణలను పొందండి. అన్ని ఉత్తేజకరమైన వార్తల ముఖ్యాంశాలను పొందడానికి షార్టీస్ అనువర్తనాన్ని డౌన్‌లోడ్ చేయండి  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "ta":
                    ishare.Show("NewsApp", "அற்புதமான செய்தி பயன்பாடு, உள்ளூர் மற்றும் அனைத்து உலக மூலைகளிலிருந்தும் சமீபத்திய புதுப்பிப்புகளைப் பெறுங்கள். அனைத்து அற்புதமான செய்தித் தலைப்புகளையும் பெற ஷார்ட்ஸ் பயன்பாட்டைப் பதிவிறக்குக  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "ma":
                    ishare.Show("NewsApp", "ആകർഷണീയമായ വാർത്താ അപ്ലിക്കേഷൻ, പ്രാദേശിക, എല്ലാ ലോക കോണുകളിൽ നിന്നും ഏറ്റവും പുതിയ അപ്‌ഡേറ്റുകൾ നേടുക. ആവേശകരമായ എല്ലാ വാർത്താ തലക്കെട്ടുകളും ലഭിക്കാൻ ഷോർട്ടീസ് അപ്ലിക്കേഷൻ ഇപ്പോൾ ഡൗൺലോഡുചെയ്യുക  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "ba":
                    ishare.Show("NewsApp", "অসাধারণ সংবাদ অ্যাপ্লিকেশন, স্থানীয় পাশাপাশি সমস্ত বিশ্বের কর্নারের কাছ থেকে সর্বশেষ আপডেটগুলি পান all সমস্ত উত্তেজনাপূর্ণ নিউজ শিরোনাম পেতে এখনই শর্টস অ্যাপ্লিকেশনটি ডাউনলোড করুন  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "mt":
                    ishare.Show("NewsApp", "अद्भुत बातमी अॅप, स्थानिक तसेच सर्व जगाच्या कानाकोप from्यांकडून नवीनतम अद्यतने मिळवा. सर्व रोमांचक बातम्या मथळे प्राप्त करण्यासाठी आता शॉर्टीज अ\u200Dॅप डाउनलोड करा. https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "od":
                    ishare.Show("NewsApp", "ଚମତ୍କାର ନ୍ୟୁଜ୍ ଆପ୍, ସ୍ଥାନୀୟ ତଥା ସମସ୍ତ କୋଣରୁ ସର୍ବଶେଷ ଅଦ୍ୟତନଗୁଡିକ ପ୍ରାପ୍ତ କରନ୍ତୁ | ସମସ୍ତ ରୋମାଞ୍ଚକର ଖବର ହେଡଲାଇନ୍ ପାଇବାକୁ ସର୍ଟସ ଆପ୍ ଡାଉନଲୋଡ୍ କରନ୍ତୁ  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "ka":
                    ishare.Show("NewsApp", "ಅದ್ಭುತ ಸುದ್ದಿ ಅಪ್ಲಿಕೇಶನ್, ಸ್ಥಳೀಯ ಮತ್ತು ಎಲ್ಲಾ ವಿಶ್ವ ಮೂಲೆಗಳಿಂದ ಇತ್ತೀಚಿನ ನವೀಕರಣಗಳನ್ನು ಪಡೆಯಿರಿ. ಎಲ್ಲಾ ರೋಚಕ ಸುದ್ದಿ ಮುಖ್ಯಾಂಶಗಳನ್ನು ಪಡೆಯಲು ಶಾರ್ಟೀಸ್ ಅಪ್ಲಿಕೇಶನ್ ಅನ್ನು ಡೌನ್‌ಲೋಡ್ ಮಾಡಿ  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                case "gu":
                    ishare.Show("NewsApp", "અદ્ભુત સમાચાર એપ્લિકેશન, સ્થાનિક તેમજ તમામ વિશ્વના ખૂણાઓ તરફથી નવીનતમ અપડેટ્સ મેળવો. બધા ઉત્તેજક સમાચાર હેડલાઇન્સ મેળવવા માટે હવે શોર્ટ્સ એપ્લિકેશનને ડાઉનલોડ કરો  https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
                // Any unmatched code falls back to the same English text used for "en". A null
                // App.lan also ends up here, because a C# switch on a null string takes the
                // default branch.
                default:
                    ishare.Show("NewsApp", "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines https://play.google.com/store/apps/details?id=com.shorties.newsapp", "");
                    break;
            }
        }

        private void Back_Clicked(object sender, EventArgs e)
        {
            // Assigning Application.MainPage discards the current root and everything pushed on
            // it. So this goes to a brand-new MainPage in a fresh NavigationPage rather than back
            // to an earlier instance.
            App.Current.MainPage = new NavigationPage(new MainPage()); 
        }
    }
}
