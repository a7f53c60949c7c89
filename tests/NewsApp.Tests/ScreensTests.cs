/*
 * Exercises the Draravia screens end to end: each test opens a fresh ScreensHost, then taps menu
 * items, tiles and navigation buttons through their commands and waits with ScreensHost.Until for
 * the screen or load it expects. Open and LoadAll are the shared steps: Open runs a menu item's
 * command by title, and LoadAll pages an endless tile group to its end before its titles are
 * compared. Results are checked in the view models and in App.Storage, and a local
 * ICalendarService class records what the event screen adds and removes.
 */
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Tests
{
    /// <summary>
    /// The Draravia screens driven through App and InformationViewModel's routing against the blog
    /// backend stand-in (data: stubs/DraraviaBackend/data/blog.json).
    /// </summary>
    public class ScreensTests
    {
        /// <summary>
        /// Single throws when no menu item, or more than one, has that title, so the test fails at
        /// the tap.
        /// </summary>
        static void Open(InformationViewModel screen, string menuTitle)
        {
            screen.Menu.Items.Single(i => i.Title == menuTitle).OpenCommand.Execute(null);
        }

        /// <summary>Reading the waiting tile at the end of an endless group asks for the next page.</summary>
        static void LoadAll(TilesGroupViewModel group)
        {
            // Each pass notes the count and reads the last tile, then waits for the count to
            // change or the group to complete; a page that adds nothing without completing ends in
            // Until's timeout.
            while (!group.IsCompleted)
            {
                var count = group.Count;
                var last = group[count - 1];
                ScreensHost.Until(() => group.Count != count || group.IsCompleted);
            }
        }

        [Fact]
        public void StartScreenShowsTeaserPresetsAndMenu()
        {
            using (var host = new ScreensHost())
            {
                var start = (StartScreenInformationViewModel)host.Page.ViewModel;
                // Both readiness flags and the teaser list are awaited, since the checks below
                // read all of them.
                ScreensHost.Until(() => start.IsTeaserReady && start.IsHomePresetsReady && start.Teaser != null);

                Assert.Equal(new[] { "Open-air cinema returns", "Home team wins the derby" }, start.Teaser.Items.Select(t => t.Title));
                // The presets form exactly one tile group, which Single enforces.
                Assert.Equal(new[] { "News", "Sport" }, start.HomePresets.Tiles.Single().Select(t => t.Title));
                Assert.Equal(new[] { "News", "Sport", "Culture", "Push notifications", "Events", "Jazz night", "Car finder" }, start.Menu.Items.Select(i => i.Title));
                Assert.True(start.NavigationBar.IsLogoVisible);
                // First start: every category is subscribed to pushes.
                Assert.Equal(new[] { 1, 2, 3, 4 }, App.Storage.PushSettings.SubscribedCategories.OrderBy(c => c));
            }
        }

        [Fact]
        public void CategoryShowsSubcategoriesThenItsArticlesPageByPage()
        {
            using (var host = new ScreensHost())
            {
                Open(host.Page.ViewModel, "Culture");
                var culture = host.Shown<TilesInformationViewModel>();
                // Culture has two groups: its subcategories first, then the endless post list.
                ScreensHost.Until(() => culture.Tiles != null && culture.Tiles.Tiles.Count == 2);

                var groups = culture.Tiles.Tiles;
                Assert.Equal(new[] { "Museums" }, groups[0].Select(t => t.Title));
                Assert.True(groups[1].IsEndless);
                Assert.Equal(TilesGroupViewModelHeader.TileGroupHeaderType.Space, groups[1].Header.Type);
                // The post group is paged to its end so the comparison below sees every title.
                LoadAll(groups[1]);
                // The category's posts include those of its subcategory.
                Assert.Equal(new[] { "Open-air cinema returns", "New exhibition on river history", "Jazz night at the old mill" }, groups[1].Select(t => t.Title));
                Assert.Equal("Culture", culture.NavigationBar.Title);

                // A subcategory tile opens that category's screen.
                groups[0][0].SelectCommand.Execute(null);
                var museums = host.Shown<TilesInformationViewModel>();
                // The Museums screen shows a single group, its posts.
                ScreensHost.Until(() => museums.Tiles != null && museums.Tiles.Tiles.Count == 1);
                LoadAll(museums.Tiles.Tiles[0]);
                Assert.Equal(new[] { "New exhibition on river history" }, museums.Tiles.Tiles[0].Select(t => t.Title));
            }
        }

        [Fact]
        public void ArticleShowsItsCommentsAndAnAddedReply()
        {
            using (var host = new ScreensHost())
            {
                Open(host.Page.ViewModel, "News");
                var news = host.Shown<TilesInformationViewModel>();
                ScreensHost.Until(() => news.Tiles != null && news.Tiles.Tiles.Count == 1);
                var group = news.Tiles.Tiles[0];
                LoadAll(group);
                // The group is loaded fully first, as the post may sit on a later page.
                group.Single(t => t.Title == "City council approves new tram line").SelectCommand.Execute(null);

                var article = host.Shown<ArticleInformationAsyncViewModel>();
                ScreensHost.Until(() => article.Content != null);
                // The article view loads related posts and comments when it reaches the bottom.
                var bottom = article.LoadBottomContent();
                // LoadBottomContent returns a task; the comments are only checked once it
                // completes.
                ScreensHost.Until(() => bottom.IsCompleted);
                Assert.Equal("City council approves new tram line", article.Title);
                Assert.True(article.IsCommentsVisible);
                // One top-level comment, with one reply, before Carl replies.
                var anna = article.Comments.Comments.Single();
                Assert.Equal("Anna", anna.Title);
                Assert.Equal(new[] { "Agreed." }, anna.Replies.Select(r => r.Text));

                // Reply to Anna through the form the comments open.
                anna.AddCommentCommand.Execute(null);
                // The reply form opens as a modal page on the main page's navigation.
                ScreensHost.Until(() => host.App.MainPage.Navigation.ModalStack.Count == 1);
                var form = (AddCommentViewModel)host.App.MainPage.Navigation.ModalStack[0].BindingContext;
                form.Email = "carl@example.org";
                form.Name = "Carl";
                form.Text = "See you at the opening.";
                form.DoneCommand.Execute(null);

                // The new reply arrives asynchronously, hence the wait for a second one.
                ScreensHost.Until(() => article.Comments.Comments.Single().Replies.Count == 2);
                Assert.Equal("Carl", article.Comments.Comments.Single().Replies[1].Title);
                // Done also closes the form.
                Assert.Empty(host.App.MainPage.Navigation.ModalStack);
                // The title counts every comment, replies included: Anna's comment plus two
                // replies gives 3.
                Assert.Equal("Kommentare (3)", article.Comments.Title);
            }
        }

        [Fact]
        public void ALinkToAnotherArticleOpensItWithItsOwnComments()
        {
            using (var host = new ScreensHost())
            {
                var derby = host.OpenTeaserArticle("Home team wins the derby");
                ScreensHost.Until(() => derby.Content != null);
                // A link under the blog's address opens that article by its URL.
                derby.LoadUrlCommand.Execute(host.Backend.BaseUrl + "?p=101");
                // Both screens share the view model type, so the wait also demands a new view
                // model; Shown alone would return the derby article at once.
                ScreensHost.Until(() => host.Page.ViewModel != derby && host.Page.ViewModel is ArticleInformationAsyncViewModel);
                var tram = host.Shown<ArticleInformationAsyncViewModel>();
                ScreensHost.Until(() => tram.Content != null);

                var bottom = tram.LoadBottomContent();
                ScreensHost.Until(() => bottom.IsCompleted);
                Assert.Equal("City council approves new tram line", tram.Title);
                Assert.Equal("Anna", tram.Comments.Comments.Single().Title);
            }
        }

        [Fact]
        public void BookmarkedArticleIsListedInFavoritesUntilRemoved()
        {
            using (var host = new ScreensHost())
            {
                var article = host.OpenTeaserArticle("Home team wins the derby");
                ScreensHost.Until(() => article.Content != null);

                // The right button bookmarks the article: its image switches to the active mask
                // and 103, the derby article's id, is stored.
                article.NavigationBar.RightButton.Command.Execute(null);
                Assert.Equal(Resources.EmbededImages.FavoriteActiveButtonMask, article.NavigationBar.RightButton.Image);
                Assert.True(App.Storage.Favorites.IsArticleInBookmarks(103));

                article.NavigationBar.LeftButton.Command.Execute(null);
                ScreensHost.Until(() => host.Page.ViewModel is StartScreenInformationViewModel);
                // From the start screen, the right button opens favorites and push history.
                host.Shown<StartScreenInformationViewModel>().NavigationBar.RightButton.Command.Execute(null);
                var favorites = host.Shown<FavoritesAndPushHistoryInformationViewModel>();

                var item = favorites.Favorites.Single();
                Assert.Equal("Home team wins the derby", item.Title);
                Assert.False(favorites.IsNoFavorites);

                // The notifications tab pages through the push history; the bookmarked one is marked.
                favorites.SelectPushesCommand.Execute(null);
                // Reading the last push, the waiting entry, asks for the next page, as in LoadAll.
                var waiting = favorites.Pushes[favorites.Pushes.Count - 1];
                ScreensHost.Until(() => favorites.Pushes.IsCompleted);
                Assert.Equal(new[] { "Home team wins the derby", "Library opens on Sundays" }, favorites.Pushes.Select(p => p.Title));
                // Only the bookmarked derby article is marked as favorite in the history.
                Assert.Equal(new[] { true, false }, favorites.Pushes.Select(p => p.IsFavorited));

                // Un-bookmarking from the favorites list updates the list, the storage and the
                // push history's mark at once, with no wait.
                item.FavoriteCommand.Execute(null);
                Assert.Empty(favorites.Favorites);
                Assert.False(App.Storage.Favorites.IsArticleInBookmarks(103));
                Assert.False(favorites.Pushes.First().IsFavorited);
            }
        }

        [Fact]
        public void PushCenterSwitchesSubscribeAndUnsubscribeCategories()
        {
            using (var host = new ScreensHost())
            {
                Open(host.Page.ViewModel, "Push notifications");
                var pushCenter = host.Shown<PushCenterInformationViewModel>();
                Assert.Equal(new[] { 1, 2, 3, 4 }, pushCenter.Categories.Select(c => c.Id).OrderBy(i => i));
                // Resubscriptions are counted from here, so whatever the start itself counted does
                // not matter.
                var before = host.Push.Resubscribed;

                pushCenter.CategorySubscriptionChangedCommand.Execute(new PushSubscriptionChangedEventArgs { CategoryId = 2, IsSubscribed = false });
                Assert.DoesNotContain(2, App.Storage.PushSettings.SubscribedCategories);
                Assert.False(pushCenter.Categories.Single(c => c.Id == 2).IsSubscribedToPushes());
                // The deactivated list holds ids as strings.
                Assert.Equal(new[] { "2" }, PushManager.GetDeactiveCategories());

                pushCenter.CategorySubscriptionChangedCommand.Execute(new PushSubscriptionChangedEventArgs { CategoryId = 2, IsSubscribed = true });
                Assert.Contains(2, App.Storage.PushSettings.SubscribedCategories);
                // Each switch change resubscribes once: two changes, two more.
                Assert.Equal(before + 2, host.Push.Resubscribed);
            }
        }
        [Fact]
        public void EventsAreListedAndAnEventOpensFromTheListAndFromTheMenu()
        {
            using (var host = new ScreensHost())
            {
                Open(host.Page.ViewModel, "Events");
                var events = host.Shown<EventsInformationViewModel>();
                ScreensHost.Until(() => events.IsTilesReady);
                // One group with one tile: the single event listed.
                var tile = events.Tiles.Tiles.Single().Single();
                Assert.Equal("Jazz night", tile.Title);

                tile.SelectCommand.Execute(null);
                var jazz = host.Shown<EventInformationViewModel>();
                Assert.Equal("Mill street 1", jazz.Address);
                Assert.True(jazz.IsShowMap);
                // The map position comes from the event's location.
                Assert.Equal(51.5136, jazz.Location.Latitude);
                Assert.True(jazz.IsShowContent);

                // The calendar switch adds the event to the device calendar and remembers its entry.
                var calendar = new Calendar();
                // Registered only now, so the event screen resolves this local Calendar when its
                // commands run.
                DependencyService.RegisterSingleton<ICalendarService>(calendar);
                jazz.AddToCalendarCommand.Execute(null);
                // The local Calendar answers synchronously, so the flag is set right after
                // Execute.
                Assert.True(jazz.IsInCalendar);
                Assert.Equal("Jazz night", calendar.Added.Title);
                Assert.Equal(1796086400, DateUtils.ToUnixTimestamp(calendar.Added.StartTime));
                jazz.RemovFromCalendarCommand.Execute(null);
                Assert.False(jazz.IsInCalendar);
                // Removal passes back the id the local Calendar gave when adding, which the screen
                // remembered.
                Assert.Equal("7", calendar.Removed);

                // The menu's event is fetched by id through the EventService that App registers.
                Open(jazz, "Jazz night");
                // Same view model type as the open event, so the wait requires a different
                // instance.
                ScreensHost.Until(() => host.Page.ViewModel != jazz && host.Page.ViewModel is EventInformationViewModel);
                var fromMenu = host.Shown<EventInformationViewModel>();
                Assert.Equal("Jazz night", fromMenu.Title);
                // The menu's copy, fetched by id, carries the same time as the one opened from the
                // list.
                Assert.Equal(jazz.Time, fromMenu.Time);
            }
        }

        /// <summary>
        /// Records the event it adds and the id it removes and calls back at once, so the commands
        /// finish within Execute.
        /// </summary>
        sealed class Calendar : ICalendarService
        {
            public CalendarEventInfo Added;
            public string Removed;

            public void AddToCalendar(CalendarEventInfo info, System.Action<string, string> callback)
            {
                Added = info;
                // Hands back "7" as the new entry's id, with null as the second argument.
                callback("7", null);
            }

            public void RemoveFromCalendar(string id, System.Action<string> callback)
            {
                Removed = id;
                callback(null);
            }
        }

        [Fact]
        public void WithoutABlogAddressTheAppAsksForOneAndStartsWithIt()
        {
            using (var host = new ScreensHost(withBlogAddress: false))
            {
                var changeUrl = (ChangeUrlViewModel)((ChangeUrlPage)host.App.MainPage).BindingContext;
                // Without a stored address there is nothing to cancel back to.
                Assert.False(changeUrl.CanCancel);

                // The address is typed without its scheme; the stored address checked below is the
                // full BaseUrl.
                changeUrl.Url = host.Backend.BaseUrl.Replace("http://", string.Empty);
                changeUrl.CompletedCommand.Execute(null);

                host.Shown<StartScreenInformationViewModel>();
                Assert.Equal(host.Backend.BaseUrl, App.Storage.AppSettings.BackendUrl);
            }
        }
        [Fact]
        public void AfterAnAppUpdateTheCachedAnswersAreDropped()
        {
            using (var host = new ScreensHost())
            {
                var cache = DependencyService.Get<IIOService>().GetCacheFolder();
                var version = App.DeviceAppInfo.AppVersion;
                // The first run only notes the version; the answers cached at the start stay.
                var first = UpdateManager.RunUpdateIfNeccessary(null);
                ScreensHost.Until(() => first.IsCompleted);
                // The start cached answers, so the folder is not empty after the first run.
                Assert.NotEmpty(System.IO.Directory.EnumerateFileSystemEntries(cache));

                try
                {
                    // Appending ".1" gives a different version string, for example 2.0 becoming
                    // 2.0.1, which the update run treats as an update.
                    App.DeviceAppInfo.AppVersion = version + ".1";
                    var update = UpdateManager.RunUpdateIfNeccessary(null);
                    ScreensHost.Until(() => update.IsCompleted);
                    // The head's IO service empties the cache folder and keeps the folder.
                    Assert.Empty(System.IO.Directory.EnumerateFileSystemEntries(cache));
                }
                finally
                {
                    // Restored even when an assertion fails, as App.DeviceAppInfo outlives this
                    // test.
                    App.DeviceAppInfo.AppVersion = version;
                }
            }
        }
    }
}
