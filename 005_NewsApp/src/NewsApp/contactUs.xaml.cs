/*
 * Builds a contact page whose heading and body text are chosen once, in the constructor, by
 * matching the string App.lan against a fixed set of codes. Any value that matches none of them
 * falls back to the same English text as "en". Two event handlers handle the rest: one pops this
 * page off the navigation stack, and the other gets a platform share implementation through the
 * Xamarin.Forms DependencyService and passes it a message keyed by the same codes. The page keeps
 * no state of its own. Its only shared input is App.lan, which it reads at construction for the
 * labels and again on each share tap.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class contactUs : ContentPage
    {
        /// <summary>
        /// All visible text is assigned here and nowhere else, so a page created before App.lan
        /// changes keeps showing the earlier language until a new instance is built.
        /// </summary>
        public contactUs()
        {
            // This must run before the switch. MainTitle and txt1 are fields generated from the
            // XAML and are only set inside InitializeComponent, so touching them first would throw
            // a NullReferenceException.
            InitializeComponent();
            // A C# string switch compares exactly and case-sensitively, so "EN", "en-US" or a null
            // App.lan skips every case and lands in default. Every branch writes both MainTitle
            // and txt1, and a new language case needs to set both as well.
            switch(App.lan)
            {
                case "en":
                    MainTitle.Text = "Contact Us";
                    // This is a verbatim @ literal, so the line breaks inside the quotes become
                    // real line breaks in the label. The continuation lines start at column zero,
                    // so no indentation enters the text. Re-indenting or rewrapping these source
                    // lines changes what the user sees.
                    txt1.Text = @"This app collects data from different open source RSS Feeds like OneIndia,ABP News,
TeluguSamayam,Hindu Tamil World,Kannadaprabha,gujaratsamachar etc.,If you need any autheniticity of news you can directly 
contact to them.You can find source of news below to news description and above Read more in every article.In case you find 
any difficulty Please conatct us at contact@mail.example.Data from services section 
comes from publicly available https://services.india.gov.in/feed/rss if you have any queries you can contact them directly";
                    break;
                case "hi":
                    MainTitle.Text = "संपर्क करें";
                    txt1.Text = @"यह ऐप विभिन्न ओपन सोर्स RSS फ़ीड्स जैसे OneIndia, ABP News, से डेटा एकत्र करता है।
तेलुगु सम्यम, हिंदू तमिल विश्व, कन्नड़प्रभा, गुजरातसमाचार आदि, यदि आपको समाचारों की प्रामाणिकता की आवश्यकता है तो आप सीधे कर सकते हैं
उनसे संपर्क करें। आप समाचार विवरण के नीचे समाचार का स्रोत पा सकते हैं और ऊपर प्रत्येक लेख में और पढ़ें। यदि आप पाते हैं
किसी भी कठिनाई के लिए कृपया हमें contact@mail.example पर संपर्क करें। सेवा अनुभाग से डेटा
सार्वजनिक रूप से उपलब्ध https://services.india.gov.in/feed/rss से आता है यदि आपके कोई प्रश्न हैं तो आप उनसे सीधे संपर्क कर सकते हैं";
                    break;
                case "te":
                    MainTitle.Text = "మమ్మల్ని సంప్రదించండి";
                    txt1.Text = @"ఈ అనువర్తనం వన్ఇండియా, ఎబిపి న్యూస్, వంటి వివిధ ఓపెన్ సోర్స్ RSS ఫీడ్‌ల నుండి డేటాను సేకరిస్తుంది.
తెలుగుసమాయం, హిందూ తమిళ ప్రపంచం, కన్నడప్రభ, గుజరాత్‌మాచార్ మొదలైనవి, మీకు వార్తల యొక్క ఏదైనా స్వయంప్రతిపత్తి అవసరమైతే మీరు నేరుగా చేయవచ్చు
వారిని సంప్రదించండి. మీరు వార్తల వివరణకు మరియు అంతకంటే ఎక్కువ వార్తల మూలాన్ని కనుగొనవచ్చు. ప్రతి వ్యాసంలో మరింత చదవండి.ఒక సందర్భంలో మీరు కనుగొంటారు
ఏదైనా ఇబ్బంది దయచేసి contact@mail.example వద్ద మమ్మల్ని సంప్రదించండి. సేవల విభాగం నుండి డేటా
బహిరంగంగా లభించే https://services.india.gov.in/feed/rss నుండి మీకు ఏవైనా ప్రశ్నలు ఉంటే మీరు వాటిని నేరుగా సంప్రదించవచ్చు";
                    break;
                case "ta":
                    MainTitle.Text = "எங்களை தொடர்பு கொள்ள";
                    txt1.Text = @"இந்த பயன்பாடு ஒன்இந்தியா, ஏபிபி நியூஸ், போன்ற பல்வேறு திறந்த மூல RSS ஊட்டங்களிலிருந்து தரவை சேகரிக்கிறது.
தெலுங்குசமயம், இந்து தமிழ் உலகம், கன்னடபிரபா, குஜராத்மாச்சார் போன்றவை, உங்களுக்கு ஏதேனும் செய்தி தேவைப்பட்டால் நேரடியாக அனுப்பலாம்
அவர்களுடன் தொடர்பு கொள்ளுங்கள். செய்தி விளக்கத்திற்கும் அதற்கு மேலான செய்திகளின் மூலத்தையும் நீங்கள் காணலாம் ஒவ்வொரு கட்டுரையிலும் மேலும் படிக்கவும். நீங்கள் கண்டால்
ஏதேனும் சிரமம் இருந்தால் தயவுசெய்து எங்களை contact@mail.example-இல் தொடர்பு கொள்ளுங்கள். சேவைகள் பிரிவில் இருந்து தரவு
பொதுவில் கிடைக்கும் https://services.india.gov.in/feed/rss இலிருந்து ஏதேனும் கேள்விகள் இருந்தால் அவற்றை நேரடியாக தொடர்பு கொள்ளலாம்";
                    break;
                case "ma":
                    MainTitle.Text = "ഞങ്ങളെ സമീപിക്കുക";
                    txt1.Text = @"ഈ അപ്ലിക്കേഷൻ വൺഇന്ത്യ, എബിപി ന്യൂസ്, പോലുള്ള വിവിധ ഓപ്പൺ സോഴ്‌സ് ആർ‌എസ്‌എസ് ഫീഡുകളിൽ നിന്ന് ഡാറ്റ ശേഖരിക്കുന്നു.
തെലുങ്കസമായം, ഹിന്ദു തമിഴ് ലോകം, കന്നഡപ്രഭ, ഗുജറാത്സമാചാർ തുടങ്ങിയവ. നിങ്ങൾക്ക് വാർത്തകളുടെ ആധികാരികത ആവശ്യമെങ്കിൽ നേരിട്ട്
അവരുമായി ബന്ധപ്പെടുക. വാർത്താ വിവരണത്തിനും മുകളിലുമുള്ള വാർത്തകളുടെ ഉറവിടം നിങ്ങൾക്ക് കണ്ടെത്താൻ കഴിയും എല്ലാ ലേഖനത്തിലും കൂടുതൽ വായിക്കുക.നിങ്ങളുടെ സാഹചര്യത്തിൽ
എന്തെങ്കിലും പ്രയാസമുണ്ടെങ്കിൽ ദയവായി സേവന വിഭാഗത്തിൽ നിന്നുള്ള contact@mail.example.Data എന്ന വിലാസത്തിൽ ഞങ്ങളെ ബന്ധപ്പെടുക
പൊതുവായി ലഭ്യമായ https://services.india.gov.in/feed/rss എന്നതിൽ നിന്ന് നിങ്ങൾക്ക് എന്തെങ്കിലും ചോദ്യങ്ങളുണ്ടെങ്കിൽ അവരുമായി നേരിട്ട് ബന്ധപ്പെടാം";
                    break;
                case "ba":
                    MainTitle.Text = "যোগাযোগ করুন";
                    txt1.Text = @"এই অ্যাপ্লিকেশনটি ওপেন সোর্স আরএসএস ফিডের মতো ওয়ান ইন্ডিয়া, এবিপি নিউজ,
তেলেগুসমায়াম, হিন্দু তামিল ওয়ার্ল্ড, কন্নাদপ্রভা, গুজরাটসমাচার ইত্যাদি you
তাদের সাথে যোগাযোগ করুন news নীচের খবরের বিবরণে এবং উপরে নীচের সংবাদের উত্স সন্ধান করতে পারেন প্রতিটি নিবন্ধে আরও পড়ুন case যদি আপনি খুঁজে পান
যে কোনও সমস্যা দয়া করে contact@mail.example এ আমাদের সেবা দিন। সেবা বিভাগ থেকে ডেটা
প্রকাশ্যে উপলব্ধ https://services.india.gov.in/feed/rss থেকে আসে যদি আপনার কোনও প্রশ্ন থাকে তবে আপনি সরাসরি তাদের সাথে যোগাযোগ করতে পারেন";
                    break;
                case "mt":
                    MainTitle.Text = "आमच्याशी संपर्क साधा";
                    txt1.Text = @"हा अ‍ॅप वन इंडिया, एबीपी न्यूज, सारख्या भिन्न मुक्त स्त्रोत आरएसएस फीडवरून डेटा संकलित करतो.
तेलगूसमयम, हिंदु तामिळ विश्व, कन्नडप्रभा, गुजरात्समचार इ., जर आपणास एखाद्या बातमीची औपचारिकता हवी असेल तर आपण थेट करू शकता
त्यांच्याशी संपर्क साधा. आपण खाली बातम्यांचे वर्णन आणि त्यावरील वृत्ताचे स्त्रोत शोधू शकता प्रत्येक लेखात अधिक वाचा.आपल्या प्रकरणात आपल्याला आढळल्यास
कोणतीही अडचण कृपया contact@mail.example. सेवांच्या विभागातील डेटावर आमच्याशी संपर्क साधा
सार्वजनिकपणे उपलब्ध https://services.india.gov.in/feed/rss कडून येते आपल्याकडे काही शंका असल्यास आपण त्यांच्याशी थेट संपर्क साधू शकता";
                    break;
                case "od":
                    MainTitle.Text = "ଯୋଗାଯୋଗ କରନ୍ତୁ";
                    txt1.Text = @"ଏହି ଆପ୍ ୱାନ ଇଣ୍ଡିଆ, ଏବିପି ନ୍ୟୁଜ୍ ପରି ବିଭିନ୍ନ ମୁକ୍ତ ଉତ୍ସ RSS ଫିଡରୁ ତଥ୍ୟ ସଂଗ୍ରହ କରେ |
ତେଲୁଗୁ ସାମାୟାମ, ହିନ୍ଦୁ ତାମିଲ ୱାର୍ଲ୍ଡ, କନ୍ନଡପ୍ରଭା, ଗୁଜରାଟସାମଚର ଇତ୍ୟାଦି, ଯଦି ତୁମର କ news ଣସି ସମ୍ବାଦର ଆବଶ୍ୟକତା ଅଛି ତେବେ ଆପଣ ସିଧାସଳଖ କରିପାରିବେ
ସେମାନଙ୍କ ସହିତ ଯୋଗାଯୋଗ କରନ୍ତୁ | ଆପଣ ସମ୍ବାଦ ବର୍ଣ୍ଣନା ଏବଂ ନିମ୍ନରେ ସମ୍ବାଦର ଉତ୍ସ ପାଇପାରିବେ ଏବଂ ପ୍ରତ୍ୟେକ ଆର୍ଟିକିଲରେ ଅଧିକ ପ Read ନ୍ତୁ | ଯଦି ଆପଣ ପାଇବେ |
କ difficulty ଣସି ଅସୁବିଧା ଦୟାକରି ସେବା ବିଭାଗରୁ ଆମକୁ contact@mail.example.Data ରେ ଯୋଗାଯୋଗ କରନ୍ତୁ |
ସର୍ବସାଧାରଣରେ ଉପଲବ୍ଧ https://services.india.gov.in/feed/rss ରୁ ଆସିଥାଏ ଯଦି ଆପଣଙ୍କର କ qu ଣସି ପ୍ରଶ୍ନ ଅଛି ତେବେ ଆପଣ ସିଧାସଳଖ ସେମାନଙ୍କ ସହିତ ଯୋଗାଯୋଗ କରିପାରିବେ |";
                    break;
                case "ka":
                    MainTitle.Text = "ನಮ್ಮನ್ನು ಸಂಪರ್ಕಿಸಿ";
                    txt1.Text = @"ಈ ಅಪ್ಲಿಕೇಶನ್ ಒನ್‌ಇಂಡಿಯಾ, ಎಬಿಪಿ ನ್ಯೂಸ್, ನಂತಹ ವಿಭಿನ್ನ ತೆರೆದ ಮೂಲ ಆರ್‌ಎಸ್‌ಎಸ್ ಫೀಡ್‌ಗಳಿಂದ ಡೇಟಾವನ್ನು ಸಂಗ್ರಹಿಸುತ್ತದೆ
ತೆಲುಗುಸಮಯ್ಯಂ, ಹಿಂದೂ ತಮಿಳು ಜಗತ್ತು, ಕನ್ನಡಪ್ರಭ, ಗುಜರಾತ್ಸಮಾಚಾರ್ ಇತ್ಯಾದಿ. ನಿಮಗೆ ಸುದ್ದಿಯ ಯಾವುದೇ ದೃ hen ತೆ ಬೇಕಾದರೆ ನೀವು ನೇರವಾಗಿ ಮಾಡಬಹುದು
ಅವರನ್ನು ಸಂಪರ್ಕಿಸಿ. ಸುದ್ದಿ ವಿವರಣೆಗೆ ಮತ್ತು ಮೇಲಿನ ಸುದ್ದಿಗಳ ಮೂಲವನ್ನು ನೀವು ಕಾಣಬಹುದು. ಪ್ರತಿ ಲೇಖನದಲ್ಲಿ ಇನ್ನಷ್ಟು ಓದಿ. ನೀವು ಕಂಡುಕೊಂಡ ಸಂದರ್ಭದಲ್ಲಿ
ಯಾವುದೇ ತೊಂದರೆ ದಯವಿಟ್ಟು ಸೇವೆಗಳ ವಿಭಾಗದಿಂದ contact@mail.example.ಡೇಟಾದಲ್ಲಿ ನಮ್ಮನ್ನು ಸಂಪರ್ಕಿಸಿ
ಸಾರ್ವಜನಿಕವಾಗಿ ಲಭ್ಯವಿರುವ https://services.india.gov.in/feed/rss ನಿಂದ ಬಂದಿದೆ ನೀವು ಯಾವುದೇ ಪ್ರಶ್ನೆಗಳನ್ನು ಹೊಂದಿದ್ದರೆ ನೀವು ಅವರನ್ನು ನೇರವಾಗಿ ಸಂಪರ್ಕಿಸಬಹುದು";
                    break;
                case "gu":
                    MainTitle.Text = "અમારો સંપર્ક કરો";
                    txt1.Text = @"આ એપ્લિકેશન વિવિધ ઓપન સોર્સ આરએસએસ ફીડ્સ જેવા કે વનઇન્ડિયા, એબીપી ન્યૂઝ,
તેલુગુસમાયમ, હિન્દુ તમિલ વિશ્વ, કન્નડપ્રભા, ગુજરતસમચાર વગેરે., જો તમને કોઈ સમાચારની henપચારિકતાની જરૂર હોય તો તમે સીધા જ કરી શકો
તેમનો સંપર્ક કરો.તમે સમાચાર વર્ણન અને નીચેના સમાચારોનો સ્રોત શોધી શકો છો દરેક લેખમાં વધુ વાંચો.જો તમને મળે તે કિસ્સામાં
કોઈપણ મુશ્કેલી કૃપા કરીને સેવા વિભાગમાંથી contact@mail.example.ડેટા પર અમને કatન્ટેક્ટ કરો
સાર્વજનિક રૂપે ઉપલબ્ધ https://services.india.gov.in/feed/rss પરથી આવે છે જો તમારી પાસે કોઈ પ્રશ્નો હોય તો તમે સીધા જ સંપર્ક કરી શકો છો.";
                    break;
                // This branch is reached for any code not listed above, including null. Its
                // heading and body are copied from the "en" branch, so any change to the English
                // wording has to be made in both places to keep them identical.
                default:
                    MainTitle.Text = "Contact Us";
                    txt1.Text = @"This app collects data from different open source RSS Feeds like OneIndia,ABP News,
TeluguSamayam,Hindu Tamil World,Kannadaprabha,gujaratsamachar etc.,If you need any autheniticity of news you can directly 
contact to them.You can find source of news below to news description and above Read more in every article.In case you find 
any difficulty Please conatct us at contact@mail.example.Data from services section 
comes from publicly available https://services.india.gov.in/feed/rss if you have any queries you can contact them directly";
                    break;
            }

        }

        /// <summary>
        /// This is an event handler, so it is async void rather than async Task. The UI event that
        /// raises it cannot await it, and control returns to the sender at the first await.
        /// </summary>
        async void Back_Clicked(object sender, EventArgs e)
        {
            // Removes this page from the top of the navigation stack and returns to the page
            // beneath it. Awaiting keeps the handler alive until the pop completes.
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Reads App.lan at tap time, not at construction. The shared message therefore follows the
        /// current code even if this page's labels were set under an earlier one.
        /// </summary>
        void BasketIcon_Clicked(object sender, EventArgs e)
        {
            // DependencyService.Get resolves the IShare implementation registered by the running
            // platform project. Each tap looks it up again instead of caching it in a field.
            var share = DependencyService.Get<IShare>();
            // This switch uses the same codes and the same fall-through to default as the
            // constructor. A code handled in one switch but missing from the other would show the
            // page in one language and share the message in another.
            switch (App.lan)
            {
                case "en":
                    // Show receives a fixed title, then the message joined to the store link with
                    // " ", then an empty string as the third argument. For example, the English
                    // text ending in "headlines" is followed by exactly one space and then the
                    // link, all in one string.
                    share.Show("NewsApp", "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines" + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "hi":
                    share.Show("NewsApp", "बहुत बढ़िया समाचार ऐप, स्थानीय और साथ ही दुनिया के सभी कोनों से नवीनतम अपडेट प्राप्त करें। सभी रोमांचक समाचारों की सुर्खियाँ पाने के लिए अभी शॉर्टीज़ ऐप डाउनलोड करें" + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "te":
                    // This message already ends in a space before the " " separator is added, so
                    // the result has two spaces between the text and the link. The branches for
                    // "ta", "ma", "ba", "od", "ka" and "gu" build their text the same way.
                    share.Show("NewsApp", "అద్భుత వార్తల అనువర్తనం, స్థానిక మరియు అన్ని ప్రపంచ మూలల నుండి తాజా నవీకరణలను పొందండి. అన్ని ఉత్తేజకరమైన వార్తల ముఖ్యాంశాలను పొందడానికి షార్టీస్ అనువర్తనాన్ని డౌన్‌లోడ్ చేయండి " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "ta":
                    share.Show("NewsApp", "அற்புதமான செய்தி பயன்பாடு, உள்ளூர் மற்றும் அனைத்து உலக மூலைகளிலிருந்தும் சமீபத்திய புதுப்பிப்புகளைப் பெறுங்கள். அனைத்து அற்புதமான செய்தித் தலைப்புகளையும் பெற ஷார்ட்ஸ் பயன்பாட்டைப் பதிவிறக்குக " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "ma":
                    share.Show("NewsApp", "ആകർഷണീയമായ വാർത്താ അപ്ലിക്കേഷൻ, പ്രാദേശിക, എല്ലാ ലോക കോണുകളിൽ നിന്നും ഏറ്റവും പുതിയ അപ്‌ഡേറ്റുകൾ നേടുക. ആവേശകരമായ എല്ലാ വാർത്താ തലക്കെട്ടുകളും ലഭിക്കാൻ ഷോർട്ടീസ് അപ്ലിക്കേഷൻ ഇപ്പോൾ ഡൗൺലോഡുചെയ്യുക " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "ba":
                    share.Show("NewsApp", "অসাধারণ সংবাদ অ্যাপ্লিকেশন, স্থানীয় পাশাপাশি সমস্ত বিশ্বের কর্নারের কাছ থেকে সর্বশেষ আপডেটগুলি পান all সমস্ত উত্তেজনাপূর্ণ নিউজ শিরোনাম পেতে এখনই শর্টস অ্যাপ্লিকেশনটি ডাউনলোড করুন " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "mt":
                    share.Show("NewsApp", "अद्भुत बातमी अॅप, स्थानिक तसेच सर्व जगाच्या कानाकोप from्यांकडून नवीनतम अद्यतने मिळवा. सर्व रोमांचक बातम्या मथळे प्राप्त करण्यासाठी आता शॉर्टीज अ\u200Dॅप डाउनलोड करा. https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "od":
                    share.Show("NewsApp", "ଚମତ୍କାର ନ୍ୟୁଜ୍ ଆପ୍, ସ୍ଥାନୀୟ ତଥା ସମସ୍ତ କୋଣରୁ ସର୍ବଶେଷ ଅଦ୍ୟତନଗୁଡିକ ପ୍ରାପ୍ତ କରନ୍ତୁ | ସମସ୍ତ ରୋମାଞ୍ଚକର ଖବର ହେଡଲାଇନ୍ ପାଇବାକୁ ସର୍ଟସ ଆପ୍ ଡାଉନଲୋଡ୍ କରନ୍ତୁ " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "ka":
                    share.Show("NewsApp", "ಅದ್ಭುತ ಸುದ್ದಿ ಅಪ್ಲಿಕೇಶನ್, ಸ್ಥಳೀಯ ಮತ್ತು ಎಲ್ಲಾ ವಿಶ್ವ ಮೂಲೆಗಳಿಂದ ಇತ್ತೀಚಿನ ನವೀಕರಣಗಳನ್ನು ಪಡೆಯಿರಿ. ಎಲ್ಲಾ ರೋಚಕ ಸುದ್ದಿ ಮುಖ್ಯಾಂಶಗಳನ್ನು ಪಡೆಯಲು ಶಾರ್ಟೀಸ್ ಅಪ್ಲಿಕೇಶನ್ ಅನ್ನು ಡೌನ್‌ಲೋಡ್ ಮಾಡಿ " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                case "gu":
                    share.Show("NewsApp", "અદ્ભુત સમાચાર એપ્લિકેશન, સ્થાનિક તેમજ તમામ વિશ્વના ખૂણાઓ તરફથી નવીનતમ અપડેટ્સ મેળવો. બધા ઉત્તેજક સમાચાર હેડલાઇન્સ મેળવવા માટે હવે શોર્ટ્સ એપ્લિકેશનને ડાઉનલોડ કરો " + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
                default:
                    // This matches the "en" branch word for word, so an unknown or null code still
                    // shares the English message with the store link.
                    share.Show("NewsApp", "Awesome news app,Get latest updates from local as well as all world corners.Download Shorties app now to get all exciting news headlines" + " " + "https://play.google.com/store/apps/details?id=YOUR_APP_ID", "");
                    break;
            }
        }
    }
}
