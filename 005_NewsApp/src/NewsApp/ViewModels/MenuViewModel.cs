/*
 * Fills a list of fourteen category entries and ten caption strings for a menu view, choosing the
 * text by the language code held in App.lan. The constructor creates an empty CategoryCollection
 * and then calls getAllData, which runs at most one hard-coded branch: fourteen MenuData entries
 * with ids 1 to 14 in ascending order, then the eight Title captions, then the two MainTitle
 * captions. Every property setter calls OnPropertyChanged only when the new value differs from the
 * stored one. App.lan is read once per instance, so a later change to it affects only view models
 * created afterwards. An unrecognized code leaves the list empty and every caption null.
 */
using NewsApp.Model;
using System.Collections.ObjectModel;

namespace NewsApp.ViewModels
{
    /// <summary>
    /// All state lives in plain backing fields, and every public property uses the same three
    /// steps: compare with the field, store, then call OnPropertyChanged with the property's name
    /// as a string literal. Because the names are literals, renaming a property without also
    /// changing its string leaves the notification going out under the old name. The class is not
    /// partial, so getAllData, being private, can be reached only from the constructor.
    /// </summary>
    public class MenuViewModel : ViewModelBase
    {
        /// <summary>
        /// Assigned once by the constructor and then filled in place by getAllData. It is replaced
        /// only if outside code assigns CategoryCollection, and the new instance then starts with
        /// whatever items the caller put in it.
        /// </summary>
        ObservableCollection<MenuData> _categoryCollection;
        /// <summary>
        /// _mainTitle1 and _mainTitle2 hold a heading split into two strings. They stay null until
        /// a matched branch of getAllData assigns them, and stay null for good if no branch
        /// matches.
        /// </summary>
        string _mainTitle1;
        string _mainTitle2;
        /// <summary>
        /// The Title fields come in pairs that share a letter suffix. Title1X gets the first part
        /// of a caption and Title2X the second, so in the "en" branch Title1A is "Amazing" and
        /// Title2A is "Facts". Both halves of each pair are assigned together in every branch.
        /// </summary>
        string _title1A;
        string _title2A ;
        string _title1B ;
        string _title2B ;
        string _title1C ;
        string _title2C ;
        string _title1D ;
        string _title2D;
        /// <summary>
        /// Exposes the list a view binds to. Items appended by getAllData are reported through the
        /// collection's own change events, not through this property, because the instance itself
        /// never changes during filling.
        /// </summary>
        public ObservableCollection<MenuData> CategoryCollection
        {
            get { return _categoryCollection; }
            // The comparison here is by reference. Assigning the same instance again raises
            // nothing, but any different instance raises a CategoryCollection notification, even
            // an empty one or one holding equal items. The constructor's first assignment notifies
            // because the field starts as null.
            set
            {
                if (value != _categoryCollection)
                {
                    _categoryCollection = value;
                    OnPropertyChanged("CategoryCollection");
                }
            }

        }

        public string MainTitle1
        {
            get { return _mainTitle1; }
            // For strings, != compares contents ordinally, so assigning equal text again, such as
            // "Categories" twice, skips the notification. Assigning null over a non-null value
            // still notifies, and so does any change in letter case.
            set
            {
                if (value != _mainTitle1)
                {
                    _mainTitle1 = value;
                    OnPropertyChanged("MainTitle1");
                }
            }
        }

        public string MainTitle2
        {
            get { return _mainTitle2; }
            // This setter and the Title setters below repeat the same compare, store and notify
            // steps. Each raises only its own property name, so a view that shows MainTitle1 and
            // MainTitle2 together gets two separate notifications when both change.
            set
            {
                if (value != _mainTitle2)
                {
                    _mainTitle2 = value;
                    OnPropertyChanged("MainTitle2");
                }
            }
        }

        public string Title1A
        {
            get { return _title1A; }
            // Title1A and Title2A are independent properties. Changing one never notifies for the
            // other, so a view that joins them into one label must listen to both names.
            set
            {
                if (value != _title1A)
                {
                    _title1A = value;
                    OnPropertyChanged("Title1A");
                }
            }
        }
        public string Title2A
        {
            get { return _title2A; }
            set
            {
                if (value != _title2A)
                {
                    _title2A = value;
                    OnPropertyChanged("Title2A");
                }
            }
        }

        public string Title1B
        {
            get { return _title1B; }
            // Like the other caption setters, this one does not trim or otherwise normalize the
            // value. Text with a leading space counts as different from the same text without it
            // and triggers a notification.
            set
            {
                if (value != _title1B)
                {
                    _title1B = value;
                    OnPropertyChanged("Title1B");
                }
            }
        }


        public string Title2B
        {
            get { return _title2B; }
            set
            {
                if (value != _title2B)
                {
                    _title2B = value;
                    OnPropertyChanged("Title2B");
                }
            }
        }

        public string Title1C
        {
            get { return _title1C; }
            set
            {
                if (value != _title1C)
                {
                    _title1C = value;
                    OnPropertyChanged("Title1C");
                }
            }
        }
        

        public string Title2C
        {
            get { return _title2C; }
            set
            {
                if (value != _title2C)
                {
                    _title2C = value;
                    OnPropertyChanged("Title2C");
                }
            }
        }


        /// <summary>
        /// Title1D gets the same text as Title1C in every branch: "Today's" in "en", "ಇಂದಿನ" in
        /// "ka", "आज का" in "hi", and so on. Each property still has its own field and its own
        /// notification, so setting one never updates the other.
        /// </summary>
        public string Title1D
        {
            get { return _title1D; }
            set
            {
                if (value != _title1D)
                {
                    _title1D = value;
                    OnPropertyChanged("Title1D");
                }
            }
        }

        public string Title2D
        {
            get { return _title2D; }
            set
            {
                if (value != _title2D)
                {
                    _title2D = value;
                    OnPropertyChanged("Title2D");
                }
            }
        }

        /// <summary>
        /// Construction does all the filling synchronously, so the object is complete by the time
        /// the constructor returns. No loading, waiting or later initialization call is needed
        /// before binding.
        /// </summary>
        public MenuViewModel()
        {
            // The collection must exist before getAllData runs, because every branch calls Add on
            // it directly. With these two lines swapped, any matched language would throw
            // NullReferenceException on its first Add. An unmatched language would not, since it
            // never touches the collection.
            CategoryCollection = new ObservableCollection<MenuData>();
            // This is the only call to getAllData. The list therefore starts empty here and is
            // filled exactly once per instance, which keeps each id appearing once.
            getAllData();
        }


        /// <summary>
        /// Picks one branch by an exact, case-sensitive, ordinal comparison of App.lan against a
        /// two-letter code. The chain is if and else if, so at most one branch runs. A null value,
        /// an unlisted code or a different case such as "EN" matches nothing and leaves the list
        /// empty and every caption null. The method appends without clearing first, so a second
        /// call on the same instance would give twenty-eight entries, with each id appearing twice.
        /// </summary>
        void getAllData()
        {
            // Every branch uses the same layout: fourteen Add calls with ids 1 through 14 in
            // order, then the eight Title assignments, then the two MainTitle assignments. Because
            // the list starts empty and ids rise from 1, an entry's index always equals its id
            // minus 1. For example, id 10 ends up at index 9 and id 14 at the last index, 13.
            if (App.lan == "en")
            {
                // For a given id, HeroColor is the same in every branch, and ImageUrl uses the
                // same name apart from a ".png" suffix on ids 1 and 2 in some branches. Id 1
                // always uses "#95C9F7" and an image name beginning with jk1. Only CategoryName
                // and IsFeatured vary by language, so those two values are the ones to check when
                // editing a single branch.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "Business",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1.png"
                });
                // IsFeatured is set entry by entry, and its pattern differs between branches. In
                // every branch, ids 1 to 3 are featured and id 4 is not. After that the flags
                // vary: this branch features ids 1, 2, 3, 6, 7, 10 and 11, seven in all.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "Entertainment",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "Health",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                // Id 4 has IsFeatured false in every branch. Together with ids 1 to 3 always being
                // true, this is the only part of the flag pattern that is fixed across all
                // languages.
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "Astrology",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                // Id 5 reuses the HeroColor of id 1, "#95C9F7". Colours are not unique per entry:
                // ids 6, 10 and 14 share "#D69EFC", and ids 4 and 11 share "#F796DD". Code that
                // needs to tell entries apart should therefore go by id, not by colour.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "Sports",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "Techonology",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "Education",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "General",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "World",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                // From id 10 onward the image names leave the jk sequence. They are "lang", then
                // "jk13" for id 11, then "cont", "priv" and "ser". An image name therefore cannot
                // be built from an id by formula and has to be read from the entry.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "Language",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                // Ids 10 to 14 carry names such as "Language", "Rate Us" and "Contact Us", but
                // they are the same MenuData type as ids 1 to 9. Any consumer that must handle
                // them differently has to branch on id.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "Rate Us",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                // In this branch ids 12 to 14 are all unfeatured. The "gu", "hi", "ma" and "ba"
                // branches feature at least one of them, so a filter on IsFeatured returns
                // different ids per language.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "Contact Us",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "Privacy Policy",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "Services",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // The captions are assigned after the list is filled. Starting from null, each of
                // these ten assignments goes through its setter and raises its own notification,
                // ten notifications in all for this branch.
                Title1A = "Amazing";
                Title2A = "Facts";
                Title1B = "Life";
                Title2B = "Hacks";
                Title1C = "Today's";
                Title2C = "Story";
                Title1D = "Today's";
                Title2D = "Puzzle";

                // Together these form a two-part heading, here "Categories" and "And Options".
                // Each part is bound and notified separately.
                MainTitle1 = "Categories";
                MainTitle2 = "And Options";
            } else if (App.lan == "ka")
            {
                // Uses the same ids, colours and image names as "en". Only the CategoryName text
                // and the IsFeatured pattern change: this branch features ids 1, 2, 3, 6, 8, 9 and
                // 11, seven in all. Ids 7 and 10 are featured in "en" but not here.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "ವ್ಯಾಪಾರ",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ಮನರಂಜನೆ",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ಆರೋಗ್ಯ",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "ಜ್ಯೋತಿಷ್ಯ",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ಕ್ರೀಡೆ",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ತಂತ್ರಜ್ಞಾನ",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ಶಿಕ್ಷಣ",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ಜನರಲ್",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ವಿಶ್ವ",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ಭಾಷೆ",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ನಮ್ಮನ್ನು ರೇಟ್ ಮಾಡಿ",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ಹುಡುಕಿ",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ಗೌಪ್ಯತಾ ನೀತಿ",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ಸೇವೆಗಳು",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // These are the same eight Title assignments in the same order as the other
                // branches. The order does not change the result, because each setter touches only
                // its own field, but matching positions make the branches easy to compare line by
                // line.
                Title1A = "ಅದ್ಭುತ";
                Title2A = "ಸಂಗತಿಗಳು";
                Title1B = "ಜೀವನ";
                Title2B = "ಭಿನ್ನತೆಗಳು";
                Title1C = "ಇಂದಿನ";
                Title2C = "ಕಥೆ";
                Title1D = "ಇಂದಿನ";
                Title2D = "ಒಗಟು";

                MainTitle1 = "ವರ್ಗಗಳು";
                MainTitle2 = "ಮತ್ತು ಆಯ್ಕೆಗಳು";
            }
            else if (App.lan == "ta")
            {
                // This branch's IsFeatured pattern is identical to "en": ids 1, 2, 3, 6, 7, 10 and
                // 11 are featured. The only other differences from "en" are the CategoryName and
                // caption text.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "வணிக",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "பொழுதுபோக்கு",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ஆரோக்கியம்",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "ஜோதிடம்",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "விளையாட்டு",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "தொழில்நுட்பம்",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "கல்வி",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "பொது",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "உலகம்",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "மொழி",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "எங்களை மதிப்பிடு",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "எங்களை தொடர்பு கொள்ள",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "தனியுரிமைக் கொள்கை",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "சேவைகள்",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // Starting from null, each of these assignments raises exactly one notification.
                // Title1C and Title1D both receive "இன்றைய", which still yields two separate
                // notifications because they are different properties.
                Title1A = "ஆச்சரியம்";
                Title2A = "உண்மைகள்";
                Title1B = "வாழ்க்கை";
                Title2B = "ஹேக்ஸ்";
                Title1C = "இன்றைய";
                Title2C = "கதை";
                Title1D = "இன்றைய";
                Title2D = "புதிர்";

                MainTitle1 = "வகைகள்";
                MainTitle2 = "மற்றும் விருப்பங்கள்";
            }
            else if (App.lan == "te")
            {
                // This branch also follows the "en" IsFeatured pattern exactly, with ids 1, 2, 3,
                // 6, 7, 10 and 11 featured and the remaining seven not.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "వ్యాపారం",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "వినోదం",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ఆరోగ్యం",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "జ్యోతిషశాస్త్రం",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "క్రీడలు",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "సాంకేతికం",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "చదువు",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "జనరల్",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ప్రపంచం",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "భాష",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "మమ్మల్ని రేట్ చేయండి",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "మమ్మల్ని సంప్రదించండి",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "గోప్యతా విధానం",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "సేవలు",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // These are the same eight assignments as the other branches. Title1C and Title1D
                // again share one string, "నేటి".
                Title1A = "అమేజింగ్";
                Title2A = "వాస్తవాలు";
                Title1B = "జీవితం";
                Title2B = "హక్స్";
                Title1C = "నేటి";
                Title2C = "కథ";
                Title1D = "నేటి";
                Title2D = "పజిల్";

                MainTitle1 = "కేటగిరీలు";
                MainTitle2 = "మరియు ఎంపికలు";
            }

            else if (App.lan == "gu")
            {
                // This branch features eight entries: ids 1, 2, 3, 5, 8, 10, 13 and 14. Every
                // other branch features seven, so a view that counts or pages featured items gets
                // a different total for "gu". Ids 6 and 7, featured in "en", are unfeatured here.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "બિઝનેસ",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "મનોરંજન",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "આરોગ્ય",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "જ્યોતિષવિદ્યા",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "રમતો",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ટેકનોલોજી",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "શિક્ષણ",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "જનરલ",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "દુનિયા",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ભાષા",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "અમારો દર",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "અમારો સંપર્ક કરો",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ગોપનીયતા નીતિ",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "સેવાઓ",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // Caption values can contain spaces, as Title1C and Title1D do here with "આજ નો".
                // A view that lays out or splits these strings should not assume each one is a
                // single word.
                Title1A = "અમેઝિંગ";
                Title2A = "તથ્યો";
                Title1B = "જીવન";
                Title2B = "હેક્સ";
                Title1C = "આજ નો";
                Title2C = "વાર્તા";
                Title1D = "આજ નો";
                Title2D = "પઝલ";

                MainTitle1 = "શ્રેણીઓ";
                MainTitle2 = "અને વિકલ્પો";
            }

            else if (App.lan == "hi")
            {
                // Features ids 1, 2, 3, 6, 10, 12 and 14. Id 12 is featured here but not in "en",
                // and ids 7 and 11 are the reverse.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "व्यापार",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "मनोरंजन",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "स्वास्थ्य",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "ज्योतिष",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "खेल",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "प्रौद्योगिकी",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "शिक्षा",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "सामान्य",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "विश्व",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "भाषा",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "हमें रेटिंग दें",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "संपर्क करें",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "गोपनीयता नीति",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "सेवाएं",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // Several captions in this branch contain spaces, such as Title1A and Title1C. The
                // setters store them exactly as given, without trimming.
                Title1A = "गजब का";
                Title2A = "तथ्यों";
                Title1B = "जिंदगी";
                Title2B = "हैक्स";
                Title1C = "आज का";
                Title2C = "कहानी";
                Title1D = "आज का";
                Title2D = "पहेली";

                MainTitle1 = "श्रेणियाँ";
                MainTitle2 = "और विकल्प";
            }

            else if (App.lan == "ma")
            {
                // Features ids 1, 2, 3, 6, 7, 10 and 12. This matches "en" except that id 12 is
                // featured here in place of id 11.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "ബിസിനസ്സ്",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "വിനോദം",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ആരോഗ്യം",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "ജ്യോതിഷം",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "സ്പോർട്സ്",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "സാങ്കേതികവിദ്യ",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "വിദ്യാഭ്യാസം",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ജനറൽ",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ലോകം",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ഭാഷ",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ഞങ്ങളെ റേറ്റുചെയ്യുക",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ഞങ്ങളെ സമീപിക്കുക",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "സ്വകാര്യതാനയം",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "സേവനങ്ങള്",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // This is the same eight-assignment block as the other branches, with Title1C and
                // Title1D again given the same text.
                Title1A = "അതിശയകരമായത്";
                Title2A = "വസ്തുതകൾ";
                Title1B = "ജീവിതം";
                Title2B = "ഹാക്കുകൾ";
                Title1C = "ഇന്നത്തെ";
                Title2C = "കഥ";
                Title1D = "ഇന്നത്തെ";
                Title2D = "പസിൽ";

                // MainTitle1 and MainTitle2 are still set as two separate strings here. A view
                // showing them side by side gets whatever spacing its own layout adds.
                MainTitle1 = "വിഭാഗങ്ങൾ";
                MainTitle2 = "ഓപ്ഷനുകൾ";
            }

            else if (App.lan == "ba")
            {
                // Features ids 1, 2, 3, 6, 9, 13 and 14. Ids 7, 10 and 11, featured in "en", are
                // unfeatured here.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "ব্যবসায়",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "বিনোদন",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "স্বাস্থ্য",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "জ্যোতিষ",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "খেলাধুলা",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "প্রযুক্তি",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "শিক্ষা",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "সাধারণ",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "বিশ্ব",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ভাষা",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "আপনার মতামত দিন",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "যোগাযোগ করুন",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "গোপনীয়তা নীতি",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "সেবা",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // The caption block matches the other branches in order and count. Each of the ten
                // assignments notifies once when the captions start as null.
                Title1A = "বিস্ময়কর";
                Title2A = "তথ্য";
                Title1B = "জীবন";
                Title2B = "হ্যাকস";
                Title1C = "আজকের";
                Title2C = "গল্প";
                Title1D = "আজকের";
                Title2D = "ধাঁধা";

                MainTitle1 = "বিভাগসমূহ";
                MainTitle2 = "এবং বিকল্পসমূহ";
            }

            else if (App.lan == "mt")
            {
                // This branch's IsFeatured pattern is the same as "en": ids 1, 2, 3, 6, 7, 10 and
                // 11 are featured.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "व्यवसाय",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "करमणूक",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "आरोग्य",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "ज्योतिषशास्त्र",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "खेळ",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "तंत्रज्ञान",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "शिक्षण",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "सामान्य",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "विश्व",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "भाषा",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "आम्हाला रेट करा",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "आमच्याशी संपर्क साधा",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "गोपनीयता धोरण",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "सेवा",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // These are the same eight Title assignments as the other branches. Title1C and
                // Title1D both receive "आजचा".
                Title1A = "आश्चर्यकारक";
                Title2A = "तथ्ये";
                Title1B = "जीवन";
                Title2B = "हॅक्स";
                Title1C = "आजचा";
                Title2C = "कथा";
                Title1D = "आजचा";
                Title2D = "कोडे";

                MainTitle1 = "कॅटेगरीज";
                MainTitle2 = "आणि पर्याय";
            }

            else if (App.lan == "od")
            {
                // This is the last branch in the chain, and its IsFeatured pattern again matches
                // "en". If App.lan fails this test too, the method returns with the collection
                // still empty and all ten captions left at null.
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured=true,
                    CategoryName = "ବ୍ୟବସାୟ",
                    HeroColor = "#95C9F7",
                    id = 1,
                    ImageUrl ="jk1.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ଚିତ୍ତବିନୋଦନ",
                    HeroColor = "#FFCA81",
                    id = 2,
                    ImageUrl = "jk2.png"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ସ୍ୱାସ୍ଥ୍ୟ",
                    HeroColor = "#A2BAD3",
                    id = 3,
                    ImageUrl = "jk3"
                });
                CategoryCollection.Add(new MenuData
                {
                 IsFeatured = false,
                    CategoryName = "ଜ୍ୟୋତିଷ ଶାସ୍ତ୍ର",
                    HeroColor = "#F796DD",
                    id = 4,
                    ImageUrl = "jk4"

                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "କ୍ରୀଡା",
                    HeroColor = "#95C9F7",
                    id = 5,
                    ImageUrl = "jk5"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ଟେକ୍ନୋଲୋଜି",
                    HeroColor = "#D69EFC",
                    id = 6,
                    ImageUrl = "jk6"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ଶିକ୍ଷା",
                    HeroColor = "#74D69E",
                    id = 7,
                    ImageUrl = "jk7"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ଜେନେରାଲ୍",
                    HeroColor = "#FB8183",
                    id = 8,
                    ImageUrl = "jk8"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ବିଶ୍ୱ",
                    HeroColor = "#FB9B64",
                    id = 9,
                    ImageUrl = "jk9"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ଭାଷା",
                    HeroColor = "#D69EFC",
                    id = 10,
                    ImageUrl = "lang"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = true,
                    CategoryName = "ମୂଲ୍ୟାଙ୍କନ କର",
                    HeroColor = "#F796DD",
                    id = 11,
                    ImageUrl = "jk13"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ଯୋଗାଯୋଗ କରନ୍ତୁ",
                    HeroColor = "#9b59b6",
                    id = 12,
                    ImageUrl = "cont"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ଗୋପନୀୟତା ନୀତି",
                    HeroColor = "#2ecc71",
                    id = 13,
                    ImageUrl = "priv"
                });
                CategoryCollection.Add(new MenuData
                {
                    IsFeatured = false,
                    CategoryName = "ସେବାଗୁଡିକ",
                    HeroColor = "#D69EFC",
                    id = 14,
                    ImageUrl = "ser"
                });


                // This caption block finishes the branch. After it runs, this instance keeps its
                // list and captions unchanged unless outside code sets the public properties.
                Title1A = "ଆଶ୍ଚର୍ଯ୍ୟଜନକ";
                Title2A = "ତଥ୍ୟଗୁଡିକ";
                Title1B = "ଜୀବନ";
                Title2B = "ହ୍ୟାକ୍";
                Title1C = "ଆଜି";
                Title2C = "କାହାଣୀ";
                Title1D = "ଆଜି";
                Title2D = "ପଜଲ୍";

                // MainTitle1 and MainTitle2 are the last values set in the branch. Once they are
                // assigned, the instance holds all fourteen entries and all ten captions for "od".
                MainTitle1 = "ବର୍ଗଗୁଡିକ";
                MainTitle2 = "ଏବଂ ବିକଳ୍ପଗୁଡ଼ିକ";
            }

        }
    }
}
