/*
 * Tests the Shorties screens: the language picker and the classic news mode. ShortiesFixture is
 * shared through the "Shorties" collection and is built once for both test classes. It swaps
 * Application.Current for an application holding ShortiesStyles and records the two
 * personal-folder files the screens write, then puts both back when disposed. The language tests
 * tap frames, click the page's only button and then check the stored language, App.lan and the
 * main page. The classic-mode tests write a news file of backtick-separated fields and
 * tilde-separated records, open ClassicMode and read the list of its first tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NewsApp.Droid;
using NewsApp.General1;
using NewsApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace NewsApp.Droid.Tests
{
    using Article = NewsApp.General1.Article;

    /// <summary>
    /// Runs Xamarin.Forms through the Android stand-in, with the Shorties styles in the
    /// application resources, and puts back the application and the files that LanguageService
    /// and FileSer write in the personal folder as they were before the tests.
    /// </summary>
    public sealed class ShortiesFixture : IDisposable
    {
        /// <summary>
        /// Maps each file path to its text before the tests, or to null when the file did not
        /// exist, so that Dispose can delete files the tests created.
        /// </summary>
        private readonly Dictionary<string, string> _saved = new Dictionary<string, string>();
        /// <summary>
        /// The application that was current before the fixture, put back by Dispose.
        /// </summary>
        private readonly Application _app;

        public ShortiesFixture()
        {
            // Forms.Init registers the [assembly: Dependency] services of the loaded assemblies,
            // the head's LanguageService and FileSer among them.
            _ = typeof(LanguageService).Assembly;
            Forms.Init(null, null);
            // The Shorties pages run in an application of their own, with their styles.
            _app = Application.Current;
            Application.Current = new Application();
            Application.Current.Resources.MergedDictionaries.Add(new ShortiesStyles());
            // Both files are recorded before any test writes them; a file that is missing is
            // recorded as null.
            foreach (var name in new[] { "shorties_lan_dalnoVan.txt", "shorties_news.txt" })
            {
                var path = PersonalFile(name);
                _saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
            }
        }

        public static string PersonalFile(string name) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name);

        public void Dispose()
        {
            Application.Current = _app;
            foreach (var saved in _saved)
            {
                // A null value means the file did not exist before the tests, so the copy the
                // tests left behind is removed.
                if (saved.Value == null)
                    File.Delete(saved.Key);
                else
                    File.WriteAllText(saved.Key, saved.Value);
            }
        }
    }

    /// <summary>
    /// xUnit creates ShortiesFixture once and hands the same instance to every class marked with
    /// the "Shorties" collection.
    /// </summary>
    [CollectionDefinition("Shorties")]
    public class ShortiesCollection : ICollectionFixture<ShortiesFixture>
    {
    }

    [Collection("Shorties")]
    public class ShortiesLanguageTests
    {
        /// <summary>
        /// The fixture parameter is only there so that xUnit builds the fixture before this class
        /// runs.
        /// </summary>
        public ShortiesLanguageTests(ShortiesFixture fixture)
        {
        }

        /// <summary>
        /// Pre-order, depth-first walk: the element itself comes first, then each logical child's
        /// subtree in turn.
        /// </summary>
        private static IEnumerable<Element> All(Element element)
        {
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var inner in All(child))
                    yield return inner;
        }

        /// <summary>
        /// Single throws when the view has no tap recognizer or has more than one, so a change in
        /// the page's gestures fails the test.
        /// </summary>
        private static void Tap(View view) =>
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);

        [Fact]
        public void TheChosenLanguageIsKeptAndOpensTheNews()
        {
            var page = new languagePage();
            // Two frames are tapped in turn; the assertions below expect "ta" to be the language
            // chosen in the end.
            Tap(page.FindByName<Frame>("frm2"));
            Tap(page.FindByName<Frame>("frm7"));

            // The page is expected to hold exactly one Button in its logical tree.
            All(page).OfType<Button>().Single().SendClicked();

            Assert.Equal("ta", new LanguageService().ReadFile());
            Assert.Equal("ta", App.lan);
            // Confirming a choice replaces the main page with a NavigationPage whose root is
            // MainPage.
            var navigation = Assert.IsType<NavigationPage>(Application.Current.MainPage);
            Assert.IsType<MainPage>(navigation.RootPage);
        }

        [Fact]
        public void WithoutAChoiceNothingIsKept()
        {
            // The file and App.lan are set to "gu" first, so values that are still "gu" afterwards
            // show that nothing was written.
            new LanguageService().WriteFile("gu");
            App.lan = "gu";
            var before = Application.Current.MainPage;
            // The user answers the alert, as on the device.
            var alerts = new List<string>();
            var user = new object();
            // DisplayAlert is delivered as a message on Page.AlertSignalName; SetResult(false)
            // completes the alert's task as if the user had dismissed it.
            MessagingCenter.Subscribe<Page, AlertArguments>(user, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                alert.SetResult(false);
            });

            try
            {
                // The page is on screen, so its alert goes to the platform at once.
                var page = new languagePage { IsPlatformEnabled = true };
                All(page).OfType<Button>().Single().SendClicked();
            }
            finally
            {
                // Unsubscribing in finally keeps later tests' alerts away from this list, even
                // when the click throws.
                MessagingCenter.Unsubscribe<Page, AlertArguments>(user, Page.AlertSignalName);
            }

            // Exactly one alert is shown, with this text.
            Assert.Equal(new[] { "Please select language" }, alerts);
            Assert.Equal("gu", new LanguageService().ReadFile());
            Assert.Equal("gu", App.lan);
            Assert.Same(before, Application.Current.MainPage);
        }
    }

    [Collection("Shorties")]
    public class ShortiesClassicModeTests
    {
        public ShortiesClassicModeTests(ShortiesFixture fixture)
        {
        }

        private static string Record(int day, string description = "text") =>
            "author" + day + "`" + description + "`title" + day + "`2020-01-" + day.ToString("00") + "`https://news.example/" + day + "`img" + day + ".jpg";

        /// <summary>
        /// App.lan is set before the page is built, so the tab titles follow it. A null file
        /// deletes the news file, so the page starts without one.
        /// </summary>
        private static Opened Open(string lan, string file)
        {
            App.lan = lan;
            if (file == null)
                File.Delete(ShortiesFixture.PersonalFile("shorties_news.txt"));
            else
                new FileSer().WriteFile(file);
            var page = new ClassicMode();
            return new Opened((ClassicViewModel)page.BindingContext);
        }

        private sealed class Opened
        {
            public Opened(ClassicViewModel vm) { Vm = vm; }
            public ClassicViewModel Vm { get; }
            /// <summary>
            /// A copy of the first tab's list as it stands when read.
            /// </summary>
            public List<IAdAndData> News => Vm.CurrentTabVm.newsList.ToList();
        }

        [Fact]
        public void TheNewsFileFillsTheFirstTabNewestFirstWithAnAdInTheTenthPlace()
        {
            // The days are out of order, so the order asserted below shows that the articles are
            // sorted by date.
            var days = new[] { 3, 12, 1, 7, 10, 5, 2, 11, 4, 9, 8, 6 };
            // The records are joined with "~" and the text ends with one more "~"; the count below
            // still allows only 12 articles, so nothing empty after the last separator is added.
            var opened = Open("en", string.Join("~", days.Select(d => Record(d))) + "~");

            Assert.Equal(new[] { "Home", "World", "Business", "Entertainment", "Sports", "Technology", "Health", "Astrology" },
                opened.Vm.TabVms.Select(t => t.Title));
            Assert.Same(opened.Vm.TabVms[0], opened.Vm.CurrentTabVm);
            Assert.True(opened.Vm.CurrentTabVm.IsSelected);
            Assert.Equal(Color.Red, opened.Vm.CurrentTabVm.TitleColor);
            Assert.False(opened.Vm.IsBusy);

            var news = opened.News;
            // 12 articles plus one ad make 13 entries, and the ad sits at index 9, the tenth
            // place.
            Assert.Equal(13, news.Count);
            Assert.IsType<FullAdBanner>(news[9]);
            var articles = news.OfType<Article>().ToList();
            // Newest first: title12 down to title1.
            Assert.Equal(Enumerable.Range(1, 12).Reverse().Select(d => "title" + d), articles.Select(a => a.title));
            var first = articles[0];
            Assert.Equal("author12", first.author);
            Assert.Equal("https://news.example/12", first.url);
            Assert.Equal("img12.jpg", first.urlToImage);
            // The date field is parsed into publishedAt.
            Assert.Equal(new DateTime(2020, 1, 12), first.publishedAt);
            Assert.All(articles, a => Assert.Equal("Read full article", a.textColor));
        }

        [Fact]
        public void TeluguDescriptionsLoseTheZeroWidthEntity()
        {
            // Record 2 is newer, so it comes first; the description of record 1 contains the
            // &zwnj; entity.
            var opened = Open("te", Record(1, "మొదటి&zwnj;వార్త") + "~" + Record(2, "రెండవ"));

            var articles = opened.News.Cast<Article>().ToList();
            // The entity is removed from the description without leaving a space.
            Assert.Equal(new[] { "రెండవ", "మొదటివార్త" }, articles.Select(a => a.description));
            Assert.Equal("హోమ్", opened.Vm.TabVms[0].Title);
        }

        [Fact]
        public void ARecordWithMissingFieldsLeavesTheTabEmpty()
        {
            // The second record has only three fields; the tab then shows no articles at all, not
            // just the good record, and loading has still ended.
            var opened = Open("en", Record(1) + "~author`text`title");

            Assert.Empty(opened.News);
            Assert.False(opened.Vm.IsBusy);
        }

        [Fact]
        public void WithoutANewsFileTheTabIsEmpty()
        {
            // With language "hi" and no news file, the tab is empty and the first tab title
            // follows App.lan.
            var opened = Open("hi", null);

            Assert.Empty(opened.News);
            Assert.Equal("घर", opened.Vm.TabVms[0].Title);
        }
    }
}
