/*
 * Drives the app through ScreensHost with a backend whose data each test edits: a blog-wide login,
 * a password on category 3, and twenty extra posts in category 1. The helpers act on the Forms
 * tree as a user would: All collects controls in tree order, Fill types into entries and posts a
 * tap to the main queue, and Alert then runs that queue until the resulting dialog appears. The
 * tap only takes effect once Until or Alert pumps the main looper.
 */
using System;
using System.Linq;
using Android.App;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Tests
{
    /// <summary>
    /// From MainActivity's start against a blog that asks for logins (the backend stand-in's "login" and a
    /// category's "password"), and a category's whole post list.
    /// </summary>
    public class LoginsAndListsTests
    {
        /// <summary>
        /// Walks the logical tree depth-first, each element before its children, so entries come
        /// back in the order they sit on the page; a page with a user entry above a password entry
        /// yields them in that order.
        /// </summary>
        static T[] All<T>(Element element) where T : Element
        {
            var own = element is T found ? new[] { found } : new T[0];
            return own.Concat(((IElementController)element).LogicalChildren.SelectMany(All<T>)).ToArray();
        }

        /// <summary>Types into the page's entries (in order) and taps its first button once enabled, on the main thread, as a user would.</summary>
        static void Fill(Page page, params string[] texts)
        {
            var entries = All<Entry>(page);
            for (int i = 0; i < texts.Length; i++)
                entries[i].Text = texts[i];
            var button = All<Button>(page)[0];
            ScreensHost.Until(() => button.IsEnabled);
            // Posted rather than called, so the click runs on the main queue when Until or Alert
            // next pumps it.
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => button.SendClicked());
        }

        /// <summary>Waits for the alert the app shows, answers it and returns its message.</summary>
        static string Alert()
        {
            var end = DateTime.UtcNow.AddSeconds(15);
            AlertDialog dialog;
            while ((dialog = Dialog.Showing.OfType<AlertDialog>().FirstOrDefault()) == null)
            {
                Assert.True(DateTime.UtcNow < end, "no alert");
                Android.OS.Looper.RunMainUntilIdle(TimeSpan.FromMilliseconds(20), TimeSpan.FromMilliseconds(200));
            }
            // Answers with the first button the dialog lists, then reads its message.
            dialog.Click(dialog.ButtonTexts.Keys.First());
            return dialog.Message;
        }

        [Fact]
        public void ProtectedBlogShowsItsLoginPageAndLetsInWithTheRightCredentials()
        {
            using (var host = new ScreensHost(editData: d => d["login"] = new JObject { ["user"] = "anna", ["password"] = "secret" }))
            {
                // Each blog query of the start answers the login page, so the page shown may be a newer one.
                Fill(Assert.IsType<LoginPage>(host.App.MainPage), "anna", "wrong");
                Assert.Contains("Login failed", Alert());

                Fill(Assert.IsType<LoginPage>(host.App.MainPage), "anna", "secret");
                host.Shown<StartScreenInformationViewModel>();
            }
        }

        [Fact]
        public void ProtectedCategoryAsksForItsPasswordUntilTheRightOne()
        {
            using (var host = new ScreensHost(editData: d => d["categories"].Single(c => (int)c["id"] == 3)["password"] = "culture"))
            {
                var article = host.OpenTeaserArticle("Open-air cinema returns");
                // The password screen appears as the main page itself, so the wait watches
                // MainPage's binding context.
                ScreensHost.Until(() => host.App.MainPage.BindingContext is CategoryLoginPageViewModel);
                var password = host.App.MainPage;
                // The article's content stays unloaded until the password is accepted.
                Assert.Null(article.Content);

                Fill(password, "wrong");
                Assert.Equal("Das Passwort ist leider falsch.", Alert());
                // A wrong password keeps the same page instance, so the second Fill types into it
                // again.
                Assert.Same(password, host.App.MainPage);

                Fill(password, "culture");
                ScreensHost.Until(() => article.Content != null);
                Assert.Contains("The summer cinema shows classics", article.Content);
                // Once the password is accepted, the article's own screen is back on top.
                Assert.Same(article, host.Page.ViewModel);
            }
        }

        [Fact]
        public void CategoryWith23PostsShowsAll23()
        {
            using (var host = new ScreensHost(editData: d =>
            {
                var posts = (JArray)d["posts"];
                for (int i = 1; i <= 20; i++)
                    posts.Add(new JObject { ["id"] = 900 + i, ["cat_id"] = 1, ["title"] = "Post " + i, ["excerpt"] = "", ["content"] = "", ["timestamp"] = 1795000000 + i });
            }))
            {
                host.Page.ViewModel.Menu.Items.Single(i => i.Title == "News").OpenCommand.Execute(null);
                var news = host.Shown<TilesInformationViewModel>();
                ScreensHost.Until(() => news.Tiles != null && news.Tiles.Tiles.Count == 1);
                var group = news.Tiles.Tiles[0];
                while (!group.IsCompleted)
                {
                    var count = group.Count;
                    // Reading the last tile, the waiting one, asks the group for its next page;
                    // the value is unused. Each pass then waits until the count changes or the
                    // group completes.
                    var last = group[count - 1];
                    ScreensHost.Until(() => group.Count != count || group.IsCompleted);
                }
                // The twenty added posts plus the three the data copy already holds for category
                // 1.
                Assert.Equal(23, group.Count);
            }
        }
    }
}
