/*
 * Builds the state for a tabbed news screen: four two-part headings and eight tabs chosen by
 * App.lan, one highlighted tab, and that tab's article list loaded from a locally stored file. The
 * constructor does all the work in a fixed order. It fills TabVms and selects the first tab
 * through CurrentTabVm, whose setter calls SetSelection. It then reads the file through
 * DependencyService, parses each record into an Article, strips language-specific entities, sorts
 * newest first, stamps a per-language string on each article, and inserts one FullAdBanner before
 * giving the list to the current tab. IsBusy is true during the load and false afterwards,
 * including when loading throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using NewsApp.General1;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NewsApp.ViewModels
{
    // Inside namespace NewsApp a plain Article would be the Draravia NewsApp.Article.
    using Article = NewsApp.General1.Article;

    /// <summary>
    /// Each bindable property below raises change notifications through
    /// ViewModelBase.OnPropertyChanged.
    /// </summary>
    public class ClassicViewModel : ViewModelBase
    {
        /// <summary>
        /// The tabs in display order. It is filled once in the constructor, and SetSelection walks
        /// it, so it must be non-null before CurrentTabVm is first assigned.
        /// </summary>
        public ObservableCollection<TabViewModel> TabVms { get; set; }

        private TabViewModel _currentTabVm;

        public TabViewModel CurrentTabVm
        {
            get => _currentTabVm;
            // The new tab is stored before SetSelection runs because SetSelection reads
            // CurrentTabVm to mark it. Assigning the tab that is already current does nothing, so
            // no re-highlight and no notification happen.
            set
            {
                if (value != _currentTabVm)
                {
                    _currentTabVm = value;
                    SetSelection();
                    OnPropertyChanged(nameof(CurrentTabVm));
                }
            }
        }

        /// <summary>
        /// Keeps a single highlighted tab. Every tab in TabVms is first reset to unselected and
        /// black, and then the current one is marked selected and red. For example, switching from
        /// the Index 1 tab to the Index 3 tab leaves the Index 3 tab as the only one in TabVms with
        /// IsSelected true.
        /// </summary>
        private void SetSelection()
        {
            // ForEach on an ObservableCollection comes from the Xamarin.Forms.Internals extension
            // methods, which is why that namespace is imported.
            TabVms.ForEach(vm => vm.IsSelected = false);
            TabVms.ForEach(vm => vm.TitleColor = Color.Black);
            CurrentTabVm.IsSelected = true;
            CurrentTabVm.TitleColor = Color.Red;
        }

        /// <summary>
        /// Title1A through Title2D hold four headings, each split into a first and a second part
        /// (for example Title1A and Title2A). They are set once per language in the constructor,
        /// and each setter notifies only on a real change.
        /// </summary>
        private string _title1A;

        public string Title1A
        {
            get => _title1A;
            set
            {
                if (value != _title1A)
                {
                    _title1A = value;
                    OnPropertyChanged(nameof(Title1A));
                }
            }
        }

        private string _title2A;

        public string Title2A
        {
            get => _title2A;
            set
            {
                if (value != _title2A)
                {
                    _title2A = value;
                    OnPropertyChanged(nameof(Title2A));
                }
            }
        }

        private string _title1B;

        public string Title1B
        {
            get => _title1B;
            set
            {
                if (value != _title1B)
                {
                    _title1B = value;
                    OnPropertyChanged(nameof(Title1B));
                }
            }
        }

        private string _title2B;

        public string Title2B
        {
            get => _title2B;
            set
            {
                if (value != _title2B)
                {
                    _title2B = value;
                    OnPropertyChanged(nameof(Title2B));
                }
            }
        }

        private string _title1C;

        public string Title1C
        {
            get => _title1C;
            set
            {
                if (value != _title1C)
                {
                    _title1C = value;
                    OnPropertyChanged(nameof(Title1C));
                }
            }
        }

        private string _title2C;

        public string Title2C
        {
            get => _title2C;
            set
            {
                if (value != _title2C)
                {
                    _title2C = value;
                    OnPropertyChanged(nameof(Title2C));
                }
            }
        }

        private string _title1D;

        public string Title1D
        {
            get => _title1D;
            set
            {
                if (value != _title1D)
                {
                    _title1D = value;
                    OnPropertyChanged(nameof(Title1D));
                }
            }
        }

        private string _title2D;

        public string Title2D
        {
            get => _title2D;
            set
            {
                if (value != _title2D)
                {
                    _title2D = value;
                    OnPropertyChanged(nameof(Title2D));
                }
            }
        }

        /// <summary>
        /// True only while the constructor loads articles from the file.
        /// </summary>
        private bool _isBusy;

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (value != _isBusy)
                {
                    _isBusy = value;
                    OnPropertyChanged(nameof(IsBusy));
                }
            }
        }

        /// <summary>
        /// Runs synchronously, so the file read, parsing, sorting and banner insertion all finish
        /// before the constructor returns.
        /// </summary>
        public ClassicViewModel()
        {
            TabVms = new ObservableCollection<TabViewModel>();
            // App.lan selects the language. A code with no case here leaves every title null and
            // TabVms empty.
            switch (App.lan)
            {
                case "en":
                    Title1A = "Amazing";
                    Title2A = "Facts";
                    Title1B = "Life";
                    Title2B = "Hacks";
                    Title1C = "Today's";
                    Title2C = "Story";
                    Title1D = "Today's";
                    Title2D = "Puzzle";
            
                    // Index runs from 1 to 8 in the same order in every language case, so a tab's
                    // position in TabVms and its Index agree whatever the language.
                    TabVms.Add(new TabViewModel("Home"){Index=1});
                    TabVms.Add(new TabViewModel("World"){Index=2});
                    TabVms.Add(new TabViewModel("Business"){Index=3});
                    TabVms.Add(new TabViewModel("Entertainment"){Index=4});
                    TabVms.Add(new TabViewModel("Sports"){Index=5});
                    TabVms.Add(new TabViewModel("Technology"){Index=6});
                    TabVms.Add(new TabViewModel("Health"){Index=7});
                    TabVms.Add(new TabViewModel("Astrology"){Index=8});
                    break;
                case "ka":
                    Title1A = "ಅದ್ಭುತ";
                    Title2A = "ಸಂಗತಿಗಳು";
                    Title1B = "ಜೀವನ";
                    Title2B = "ಭಿನ್ನತೆಗಳು";
                    Title1C = "ಇಂದಿನ";
                    Title2C = "ಕಥೆ";
                    Title1D = "ಇಂದಿನ";
                    Title2D = "ಒಗಟು";
            
                    TabVms.Add(new TabViewModel("ಮನೆ"){Index=1});
                    TabVms.Add(new TabViewModel("ವಿಶ್ವ"){Index=2});
                    TabVms.Add(new TabViewModel("ವ್ಯಾಪಾರ"){Index=3});
                    TabVms.Add(new TabViewModel("ಮನರಂಜನೆ"){Index=4});
                    TabVms.Add(new TabViewModel("ಕ್ರೀಡೆ"){Index=5});
                    TabVms.Add(new TabViewModel("ತಂತ್ರಜ್ಞಾನ"){Index=6});
                    TabVms.Add(new TabViewModel("ಆರೋಗ್ಯ"){Index=7});
                    TabVms.Add(new TabViewModel("ಜ್ಯೋತಿಷ್ಯ"){Index=8});
                    break;
                case "ta":
                    Title1A = "ஆச்சரியம்";
                    Title2A = "உண்மைகள்";
                    Title1B = "வாழ்க்கை";
                    Title2B = "ஹேக்ஸ்";
                    Title1C = "இன்றைய";
                    Title2C = "கதை";
                    Title1D = "இன்றைய";
                    Title2D = "புதிர்";
            
                    TabVms.Add(new TabViewModel("வீடு"){Index=1});
                    TabVms.Add(new TabViewModel("உலகம்"){Index=2});
                    TabVms.Add(new TabViewModel("வணிக"){Index=3});
                    TabVms.Add(new TabViewModel("பொழுதுபோக்கு"){Index=4});
                    TabVms.Add(new TabViewModel("விளையாட்டு"){Index=5});
                    TabVms.Add(new TabViewModel("தொழில்நுட்பம்"){Index=6});
                    TabVms.Add(new TabViewModel("ஆரோக்கியம்"){Index=7});
                    TabVms.Add(new TabViewModel("ஜோதிடம்"){Index=8});
                    break;
                case "te":
                    Title1A = "అమేజింగ్";
                    Title2A = "వాస్తవాలు";
                    Title1B = "జీవితం";
                    Title2B = "హక్స్";
                    Title1C = "నేటి";
                    Title2C = "కథ";
                    Title1D = "నేటి";
                    Title2D = "పజిల్";
            
                    TabVms.Add(new TabViewModel("హోమ్"){Index=1});
                    TabVms.Add(new TabViewModel("ప్రపంచం"){Index=2});
                    TabVms.Add(new TabViewModel("వ్యాపారం"){Index=3});
                    TabVms.Add(new TabViewModel("వినోదం"){Index=4});
                    TabVms.Add(new TabViewModel("క్రీడలు"){Index=5});
                    TabVms.Add(new TabViewModel("సాంకేతికం"){Index=6});
                    TabVms.Add(new TabViewModel("ఆరోగ్యం"){Index=7});
                    TabVms.Add(new TabViewModel("జ్యోతిషశాస్త్రం"){Index=8});
                    break;
                case "gu":
                    Title1A = "અમેઝિંગ";
                    Title2A = "તથ્યો";
                    Title1B = "જીવન";
                    Title2B = "હેક્સ";
                    Title1C = "આજ નો";
                    Title2C = "વાર્તા";
                    Title1D = "આજ નો";
                    Title2D = "પઝલ";
            
                    TabVms.Add(new TabViewModel("ખેર"){Index=1});
                    TabVms.Add(new TabViewModel("દુનિયા"){Index=2});
                    TabVms.Add(new TabViewModel("બિઝનેસ"){Index=3});
                    TabVms.Add(new TabViewModel("મનોરંજન"){Index=4});
                    TabVms.Add(new TabViewModel("રમતગમત"){Index=5});
                    TabVms.Add(new TabViewModel("ટેકનોલોજી"){Index=6});
                    TabVms.Add(new TabViewModel("આરોગ્ય"){Index=7});
                    TabVms.Add(new TabViewModel("જ્યોતિષવિદ્યા"){Index=8});
                    break;
                case "hi":
                    Title1A = "गजब का";
                    Title2A = "तथ्यों";
                    Title1B = "जिंदगी";
                    Title2B = "हैक्स";
                    Title1C = "आज का";
                    Title2C = "कहानी";
                    Title1D = "आज का";
                    Title2D = "पहेली";
            
                    TabVms.Add(new TabViewModel("घर"){Index=1});
                    TabVms.Add(new TabViewModel("विश्व"){Index=2});
                    TabVms.Add(new TabViewModel("व्यापार"){Index=3});
                    TabVms.Add(new TabViewModel("मनोरंजन"){Index=4});
                    TabVms.Add(new TabViewModel("खेल"){Index=5});
                    TabVms.Add(new TabViewModel("प्रौद्योगिकी"){Index=6});
                    TabVms.Add(new TabViewModel("स्वास्थ्य"){Index=7});
                    TabVms.Add(new TabViewModel("ज्योतिष"){Index=8});
                    break;
                case "ma":
                    Title1A = "അതിശയകരമായത്";
                    Title2A = "വസ്തുതകൾ";
                    Title1B = "ജീവിതം";
                    Title2B = "ഹാക്കുകൾ";
                    Title1C = "ഇന്നത്തെ";
                    Title2C = "കഥ";
                    Title1D = "ഇന്നത്തെ";
                    Title2D = "പസിൽ";
            
                    TabVms.Add(new TabViewModel("വീട്"){Index=1});
                    TabVms.Add(new TabViewModel("ലോകം"){Index=2});
                    TabVms.Add(new TabViewModel("ബിസിനസ്സ്"){Index=3});
                    TabVms.Add(new TabViewModel("വിനോദം"){Index=4});
                    TabVms.Add(new TabViewModel("സ്പോർട്സ്"){Index=5});
                    TabVms.Add(new TabViewModel("സാങ്കേതികവിദ്യ"){Index=6});
                    TabVms.Add(new TabViewModel("ആരോഗ്യം"){Index=7});
                    TabVms.Add(new TabViewModel("ജ്യോതിഷം"){Index=8});
                    break;
                case "ba":
                    Title1A = "বিস্ময়কর";
                    Title2A = "তথ্য";
                    Title1B = "জীবন";
                    Title2B = "হ্যাকস";
                    Title1C = "আজকের";
                    Title2C = "গল্প";
                    Title1D = "আজকের";
                    Title2D = "ধাঁধা";
            
                    TabVms.Add(new TabViewModel("বাড়ি"){Index=1});
                    TabVms.Add(new TabViewModel("বিশ্ব"){Index=2});
                    TabVms.Add(new TabViewModel("ব্যবসায়"){Index=3});
                    TabVms.Add(new TabViewModel("বিনোদন"){Index=4});
                    TabVms.Add(new TabViewModel("খেলাধুলা"){Index=5});
                    TabVms.Add(new TabViewModel("প্রযুক্তি"){Index=6});
                    TabVms.Add(new TabViewModel("স্বাস্থ্য"){Index=7});
                    TabVms.Add(new TabViewModel("জ্যোতিষ"){Index=8});
                    break;
                case "mt":
                    Title1A = "आश्चर्यकारक";
                    Title2A = "तथ्ये";
                    Title1B = "जीवन";
                    Title2B = "हॅक्स";
                    Title1C = "आजचा";
                    Title2C = "कथा";
                    Title1D = "आजचा";
                    Title2D = "कोडे";
            
                    TabVms.Add(new TabViewModel("मुख्यपृष्ठ"){Index=1});
                    TabVms.Add(new TabViewModel("विश्व"){Index=2});
                    TabVms.Add(new TabViewModel("व्यवसाय"){Index=3});
                    TabVms.Add(new TabViewModel("करमणूक"){Index=4});
                    TabVms.Add(new TabViewModel("खेळ"){Index=5});
                    TabVms.Add(new TabViewModel("तंत्रज्ञान"){Index=6});
                    TabVms.Add(new TabViewModel("आरोग्य"){Index=7});
                    TabVms.Add(new TabViewModel("ज्योतिषशास्त्र"){Index=8});
                    break;
                case "od":
                    Title1A = "ଆଶ୍ଚର୍ଯ୍ୟଜନକ";
                    Title2A = "ତଥ୍ୟଗୁଡିକ";
                    Title1B = "ଜୀବନ";
                    Title2B = "ହ୍ୟାକ୍";
                    Title1C = "ଆଜି";
                    Title2C = "କାହାଣୀ";
                    Title1D = "ଆଜି";
                    Title2D = "ପଜଲ୍";
            
                    TabVms.Add(new TabViewModel("ଘର"){Index=1});
                    TabVms.Add(new TabViewModel("ବିଶ୍ୱ"){Index=2});
                    TabVms.Add(new TabViewModel("ବ୍ୟବସାୟ"){Index=3});
                    TabVms.Add(new TabViewModel("ଚିତ୍ତବିନୋଦନ"){Index=4});
                    TabVms.Add(new TabViewModel("କ୍ରୀଡା"){Index=5});
                    TabVms.Add(new TabViewModel("ଟେକ୍ନୋଲୋଜି"){Index=6});
                    TabVms.Add(new TabViewModel("ସ୍ୱାସ୍ଥ୍ୟ"){Index=7});
                    TabVms.Add(new TabViewModel("ଜ୍ୟୋତିଷ ଶାସ୍ତ୍ର"){Index=8});
                    break;

            }
                
         // Picks the tab with Index 1, and the CurrentTabVm setter then highlights it through
         // SetSelection.
         CurrentTabVm = TabVms.FirstOrDefault();
            // Starts the tab with an empty list, so it shows nothing when the file is absent or
            // when loading fails partway.
            CurrentTabVm.newsList = new ObservableCollection<IAdAndData>();

            IsBusy = true;
            try
            {
                // IFileSer is resolved from the platform's registered implementation. When the
                // file does not exist, nothing is parsed and the empty list stays.
                if (DependencyService.Get<IFileSer>().checkFileExist())
                {
                    ObservableCollection<Article> temp = new ObservableCollection<Article>();

                    // The file holds records separated by '~', and each record holds fields
                    // separated by '`' in the order author, description, title, published date,
                    // url, image url. Empty pieces, such as the one after a trailing '~', are
                    // skipped.
                    foreach (string tempstr in DependencyService.Get<IFileSer>().ReadFile().Split('~'))
                    {
                        if (!string.IsNullOrEmpty(tempstr))
                        {
                            // A record with fewer than six fields makes an index below throw
                            // IndexOutOfRangeException. The outer catch takes it, so the whole
                            // load is abandoned and the tab keeps its empty list.
                            string[] values = tempstr.Split('`');
                            DateTime date = DateTime.Now;
                            try
                            {
                                // DateTime.Parse reads the text using the device's current
                                // culture. An unparsable date falls back to the current time. For
                                // example, a record whose fourth field is "x" gets publishedAt =
                                // now and so sorts ahead of every earlier article.
                                date = DateTime.Parse(values[3]);
                            }
                            catch (Exception) {
                                date = DateTime.Now;
                            }
                            temp.Add(new Article
                            {
                                author = values[0], description = values[1], title = values[2], publishedAt = date,
                                url = values[4], urlToImage = values[5]
                            });
                        }

                    }

                    // The entity cleanup works on the parsed articles in temp.
                    switch (App.lan)
                    {
                        // For te and ka, the literal entity text &zwnj; is removed from every
                        // description.
                        case "te":
                            foreach (Article x in temp)
                            {
                                x.description = x.description.Replace("&zwnj;", "");
                            }
                            break;
                        case "ka":
                            foreach (Article x in temp)
                            {
                                x.description = x.description.Replace("&zwnj;", "");
                            } 
                            break;
                        // For gu, the escaped opening and closing paragraph tags are removed from
                        // every description in two separate passes. Neither pass affects the
                        // other's match.
                        case "gu":
                            foreach (Article x in temp)
                            {
                                x.description = x.description.Replace("&lt;p&gt;", "");
                            }
                            foreach (Article x in temp)
                            {
                                x.description = x.description.Replace("&lt;/p&gt;", "");
                            }
                            break;
                    }
                    
                    // Sorts newest first. OrderByDescending is stable, so articles with equal
                    // publishedAt keep their order from the file. A new collection is built
                    // because ObservableCollection offers no in-place sort.
                    temp = new ObservableCollection<Article>(temp.OrderByDescending(x => x.publishedAt)
                        .ToList());

                        // Every article gets the same fixed string for the current language in
                        // textColor. A language without a case here leaves textColor untouched.
                        switch (App.lan)
                        {
                            case "od":
                                temp.ForEach(i => i.textColor = "ସମ୍ପୂର୍ଣ୍ଣ ଆର୍ଟିକିଲ୍ ଦେଖନ୍ତୁ");
                                break;
                            case "en":
                                temp.ForEach(i => i.textColor = "Read full article");
                                break;
                            case "hi":
                                temp.ForEach(i => i.textColor = "पूरा लेख पढ़ें");
                                break;
                            case "gu":
                                temp.ForEach(i => i.textColor = "સંપૂર્ણ લેખ વાંચો");
                                break;

                            case "ta":
                                temp.ForEach(i => i.textColor = "முழு கட்டுரையைப் படியுங்கள்");
                                break;
                            case "te":
                                temp.ForEach(i => i.textColor = "పూర్తి వ్యాసం చదవండి");
                                break;
                            case "ma":
                                temp.ForEach(i => i.textColor = "മുഴുവൻ ലേഖനം വായിക്കുക");
                                break;
                            case "mt":
                                temp.ForEach(i => i.textColor = "संपूर्ण लेख वाचा");
                                break;
                            case "ba":
                                temp.ForEach(i => i.textColor = "সম্পূর্ণ নিবন্ধ পড়ুন");
                                break;
                            case "ka":
                                temp.ForEach(i => i.textColor = "ಪೂರ್ಣ ಲೇಖನ ಓದಿ");
                                break;
                        }

                        // Cast requires each Article to be an IAdAndData, which lets articles and
                        // the banner share one list.
                        var tempAllArticles = temp.ToList().Cast<IAdAndData>().ToList();

                        // The banner goes at index 9, right after the ninth article, and the guard
                        // keeps Insert within range. With 12 articles the list becomes 13 items
                        // with the banner tenth. With exactly 9 articles the banner is appended
                        // last. With 8 or fewer, no banner is added.
                        if (tempAllArticles.Count >= 9)
                            tempAllArticles.Insert(9,new FullAdBanner());
                        // Replaces the placeholder empty list with the sorted articles and the
                        // banner.
                        CurrentTabVm.newsList = new ObservableCollection<IAdAndData>(tempAllArticles);

                }
            }
            catch (Exception ex)
            {
                // An exception leaves the list assigned before the try, which is empty unless the
                // failure came after it was replaced.
                IsBusy = false;
            }

            // Reached after both the normal path and the catch, so IsBusy ends false in either
            // case.
            IsBusy = false;
        }
    }
}
