/*
 * Builds the facts page layout in code, wires its back and share buttons, and translates English
 * text into the app's selected language. translateText maps App.lan to a Translate.Language, and
 * Translate builds the request URL and downloads the reply. Block parses that reply into nested
 * arrays, and Text joins the first element of each segment in the first inner array. The download
 * blocks, so translateAsync moves the whole chain onto a thread pool thread. The handlers read the
 * fields that InitializeComponent sets, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CodeHollow.FeedReader;
using Lottie.Forms;
using PanCardView.Processors;
using PanCardView.Extensions;
using System.Net;
using Firebase.Database;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NewsApp;
using NewsApp.General1;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using System.ServiceModel.Syndication;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace NewsApp
{
    public partial class factsPage : ContentPage
    {
        private Grid mainGrid;
        private ImageButton BackButton;
        private Label MainTitle;
        private ImageButton ShareIcon;
        private Label txt1;
        private ActivityIndicator pbar1;

        /// <summary>
        /// The header stack and ShareIcon get no row, so both sit in row 0, which takes 0.15 star
        /// against row 1's default 1 star. End alignment keeps the icon at the right. caviarFont is
        /// null off Android, which leaves the platform's default font.
        /// </summary>
        private void InitializeComponent()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            string caviarFont = Device.RuntimePlatform == Device.Android ? "Caviar_Dreams_Bold.ttf#Caviar Dreams" : null;

            mainGrid = new Grid();
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.15, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition());

            var headerStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 0, 0)
            };

            BackButton = new ImageButton
            {
                Padding = new Thickness(10),
                HeightRequest = 48,
                WidthRequest = 48,
                BackgroundColor = Color.Transparent,
                Source = "bac.png"
            };
            BackButton.Clicked += Back_Clicked;
            headerStack.Children.Add(BackButton);

            MainTitle = new Label
            {
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 20,
                FontFamily = caviarFont
            };
            headerStack.Children.Add(MainTitle);
            mainGrid.Children.Add(headerStack);

            ShareIcon = new ImageButton
            {
                Padding = new Thickness(10),
                Source = "jk12.png",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 20, 0)
            };
            ShareIcon.Clicked += BasketIcon_Clicked;
            ShareIcon.Style = (Style)Application.Current.Resources["ButtonStyle"];
            mainGrid.Children.Add(ShareIcon);

            var contentGrid = new Grid();

            txt1 = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Color.White,
                Margin = new Thickness(20, 0, 20, 0),
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                FontSize = 42,
                FontFamily = caviarFont
            };
            contentGrid.Children.Add(txt1);

            pbar1 = new ActivityIndicator
            {
                IsVisible = false,
                IsRunning = false,
                HeightRequest = 80,
                WidthRequest = 80,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Color = Color.Black
            };
            contentGrid.Children.Add(pbar1);

            var scroll = new ScrollView { Content = contentGrid };
            Grid.SetRow(scroll, 1);
            mainGrid.Children.Add(scroll);

            Content = mainGrid;
        }

        
        private async void Back_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
        

        private void BasketIcon_Clicked(object sender, EventArgs e)
        {

            // Shares whatever txt1 shows at the moment of the click, under the title "Facts".
            // DependencyService must find a registered platform implementation of IShare.
            DependencyService.Get<IShare>().Show("Facts", txt1.Text, "");
        }

        public string translateText(string text)
        {
            var from = Translate.Language.English;
            Translate.Language target = Translate.Language.English;

            // A null App.lan or any code not listed, such as "en", falls to default, so English is
            // translated to English. App codes differ from request codes: "ka" gives Kannada,
            // whose Value is "kn".
            switch (App.lan)
            {
                default:
                    break;
                case "hi":
                    target = Translate.Language.Hindi;
                    break;
                case "gu":
                    target = Translate.Language.Gujarati;
                    break;
                case "ta":
                    target = Translate.Language.Tamil;
                    break;
                case "te":
                    target = Translate.Language.Telugu;
                    break;
                case "ka":
                    target = Translate.Language.Kannada;
                    break;
                case "ma":
                    target = Translate.Language.Malayalam;
                    break;
                case "mt":
                    target = Translate.Language.Marathi;
                    break;
                case "od":
                    target = Translate.Language.Odia;
                    break;
                case "ba":
                    target = Translate.Language.Bangla;
                    break;
            }
            var translate = new Translate(from, target);
            return translate.Text(text);
        }

        public async Task<string> translateAsync(string text)
        {
            // Exceptions from the download or the parser surface when the returned task is
            // awaited.
            return await Task.Run(() => translateText(text));
        }

    }

    public class facts
    {
        public int index { get; set; }
        public string fullText { get; set; }
        public string halfText { get; set; }
    }

    public class FullAdBanner : ContentView, IAdAndData { }

    public class Translate
    {
        /// <summary>
        /// The source language code is appended directly after "sl=".
        /// </summary>
        private const string Url = "https://translate.googleapis.com/translate_a/single?client=gtx&sl=";

        // API Request.
        private string Request { get; set; } = string.Empty;

        // Constructor
        public Translate(Language source, Language target) => Request = Url + source.Value + "&tl=" + target.Value + "&dt=t" + "&q=";

        // Methods

        private string Download(string text)
        {
            // UTF-8 decoding keeps the non-Latin scripts in the reply intact.
            WebClient client = new WebClient { Encoding = System.Text.Encoding.UTF8 };
            // Escaping keeps spaces and '&' in the text from breaking the query, so "a b" is sent
            // as "a%20b".
            Uri uri = new Uri(Request + Uri.EscapeDataString(text));
            return client.DownloadString(uri);
        }

        public string Text(string text)
        {
            string result = string.Empty;
            // Raw newlines are removed before parsing. Escaped ones inside strings are a backslash
            // followed by 'n', so they survive and are decoded later.
            text = Download(text).Replace("\n", "");
            var block = new Block(text);
            // The outer '[' becomes block[0], its first element block[0][0] holds the segments,
            // and Data[0] of segment i is that segment's translated text. For a reply shaped like
            // [[["Hola","Hello"]]], the result is "Hola".
            for (int i = 0; i < block[0][0].Blocks; i++)
                result += block[0][0][i].Data[0];
            return result;
        }

        /// <summary>
        /// Each datum is null, a string, or a nested Block. Unquoted values such as numbers or null
        /// are kept as their raw text.
        /// </summary>
        private struct Block
        {
            // Properties
            public object[] Data { get; }
            public int Elements => Data.Length;
            /// <summary>
            /// Counts only nested Block elements, rescanning Data on every read.
            /// </summary>
            public int Blocks
            {
                get
                {
                    int x = 0;
                    foreach (var element in Data)
                        if (element is Block)
                            x++;
                    return x;
                }
            }
            /// <summary>
            /// x counts only among nested blocks. For Data ["a", Block, null, Block], this[1] is
            /// the Block at position 3.
            /// </summary>
            public Block this[int x]
            {
                get
                {
                    if (x > Blocks - 1)
                        throw new IndexOutOfRangeException("Index out of range");
                    var blocks = new List<Block>();
                    foreach (var element in Data)
                        if (element is Block)
                            blocks.Add((Block)element);
                    return blocks[x];
                }
            }

            // Constructor
            public Block(string data)
            {
                if (!IsValidData(data))
                    throw new ArgumentException("Invalid data string", nameof(data));
                // Starts with one null slot for the first datum. Each ',' opens another slot, so
                // ",," yields three nulls.
                var list = new List<object> { null };
                var queue = new Queue<char>(data.ToCharArray());
                while (queue.Count > 0)
                {
                    char c = queue.Dequeue();
                    switch (c)
                    {
                        case '[':
                            // start new block
                            string s = new string(queue.ToArray());
                            int end = 0;
                            int nest = 1;
                            // Brackets outside quoted text are counted until the one closing this
                            // '['. With no match, indexing runs past the end of s
                            // and throws.
                            bool quoted = false;
                            while (nest != 0)
                            {
                                if (quoted && s[end] == '\\')
                                    end++;
                                else if (s[end] == '"')
                                    quoted = !quoted;
                                else if (!quoted && s[end] == '[')
                                    nest++;
                                else if (!quoted && s[end] == ']')
                                    nest--;
                                end++;
                            }
                            // end has already moved past the matching ']', so parsing resumes
                            // right after it. For s = "1,2],3", end is 4 and the rest is ",3".
                            queue = new Queue<char>(s.Substring(end));
                            // end - 1 drops the closing bracket, so the inner text is "1,2". The
                            // recursive parse therefore ends when its queue runs out, not at a
                            // ']'.
                            list[list.Count - 1] = new Block(s.Substring(0, end - 1));
                            break;
                        case ',':
                            // start new datum
                            list.Add(null);
                            break;
                        case ']':
                            // return data
                            Data = list.ToArray();
                            return;
                        case '"':
                            // start string
                            do
                            {
                                // either add character or add escaped character
                                c = queue.Peek();
                                // An empty string "" appends nothing and leaves the datum null.
                                // After a backslash the JSON escape is turned into its character,
                                // so \" becomes a quote and \n a line break. With no closing quote, Peek on
                                // the empty queue throws.
                                if (c != '"')
                                {
                                    c = queue.Dequeue();
                                    // Concat treats a null slot as empty, so the first character
                                    // starts a new string.
                                    list[list.Count - 1] = string.Concat(list[list.Count - 1], c == '\\' ? Unescape(queue.Dequeue(), queue) : c.ToString());
                                }
                            } while (queue.Peek() != '"');
                            queue.Dequeue();
                            break;
                        default:
                            // Digits, spaces and literals are appended as text, so 42 becomes the
                            // string "42" and spaces after commas are kept.
                            list[list.Count - 1] = string.Concat(list[list.Count - 1], c);
                            break;
                    }
                }
                // return data
                Data = list.ToArray();
            }

            // Private Methods
            private static bool IsValidData(string data)
            {
                // Only parity is checked, so brackets out of order still pass. A quote mark after a
                // backslash is text, not the bound of a string, and is not counted.
                if ((data.Count(c => c == '[') + data.Count(c => c == ']')) % 2 != 0)
                    return false;
                // Each backslash and the character after it are removed first. Escaped quotes and
                // escaped backslashes then do not affect the count.
                if (Regex.Replace(data, @"\\.", "").Count(c => c == '"') % 2 != 0)
                    return false;
                return true;
            }

            private static string Unescape(char e, Queue<char> queue)
            {
                switch (e)
                {
                    case 'n': return "\n";
                    case 't': return "\t";
                    case 'r': return "\r";
                    case 'b': return "\b";
                    case 'f': return "\f";
                    case 'u':
                        string hex = new string(new[] { queue.Dequeue(), queue.Dequeue(), queue.Dequeue(), queue.Dequeue() });
                        return ((char)Convert.ToInt32(hex, 16)).ToString();
                    // Covers \" \\ and \/, each of which yields the character itself.
                    default: return e.ToString();
                }
            }
        }

        /// <summary>
        /// Each static property returns a new instance. Value is the code inserted into the request
        /// URL.
        /// </summary>
        public class Language
        {
            // Properties
            public string Value { get; set; }

            // Constructor
            private Language(string x) =>
                Value = x;

            // Static Properties
            public static Language English => new Language("en");
            public static Language Hindi => new Language("hi");
            public static Language Kannada => new Language("kn");
            public static Language Telugu => new Language("te");
            public static Language Bangla => new Language("bn");
            public static Language Gujarati => new Language("gu");
            public static Language Tamil => new Language("ta");
            public static Language Malayalam => new Language("ml");
            public static Language Marathi => new Language("mr");
            public static Language Odia => new Language("or");
        }
    }
}
