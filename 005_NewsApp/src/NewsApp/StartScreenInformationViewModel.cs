/*
 * Drives the start screen: a teaser strip plus a grid of tiles that shows either home presets or
 * recent articles, depending on Settings.HomeScreenType. The constructor sets up link handling and
 * starts LoadData. LoadData issues the teaser request first, then the tiles request. Request
 * callbacks build the item view models and apply the Ready flags and the Teaser and HomePresets
 * properties on the main thread. Tile and dog-ear taps go through OnTileClicked and
 * OnDogEarClicked to the base navigation helpers, and article opens go through ArticleNavigation.
 */
using NewsApp.Navigation;
using Xamarin.Forms;

namespace NewsApp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public class StartScreenInformationViewModel : InformationViewModel
    {
		#region Private members

        private TeaserViewModel _teaser;
        private TilesViewModel _homePresets;
        /// <summary>
        /// Both flags are set to false at the start of each LoadData and set again by the request
        /// callbacks.
        /// </summary>
        private bool _isHomePresetsReady;
        private bool _isTeaserReady;

        #endregion

		#region Public Interface

        // teaser items
        public TeaserViewModel Teaser
        {
            get { return _teaser; }
            set { Set(ref _teaser, value); }
        }

        // start page tiles - home presets or recent articles
        public TilesViewModel HomePresets
        {
            get { return _homePresets; }
            set { Set(ref _homePresets, value); }
        }

        // flag indicate if homepresets data are loaded
        public bool IsHomePresetsReady
        {
            get { return _isHomePresetsReady; }
            set { Set(ref _isHomePresetsReady, value); }
        }

        // flag indicate if teaser data are loaded
        public bool IsTeaserReady
        {
            get { return _isTeaserReady; }
            set { Set(ref _isTeaserReady, value); }
        }

        /// <summary>
        /// The start screen always shows the menu button and never supports landscape.
        /// </summary>
        public override bool MenuEnabled
        {
            get { return true; }
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }
        
        #endregion

		#region Public interface

        public StartScreenInformationViewModel(Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            // Links tapped on a custom website home screen: the blog's own pages open as articles,
            // others in the in-app browser.
            LoadUrlCommand = new Command(async url =>
            {
                // The command parameter must be a non-null string, or the cast or StartsWith
                // throws. Any URL beginning with the configured base URL is treated as the blog's
                // own page.
                if (((string)url).StartsWith(App.Config.Url))
                {
                    await ShowRelativePostByUrl((string)url);
                }
                else
                {
                    // Only the URL matters for a web view, so the id is 0 and the category and
                    // title are null.
                    NavigateToInformationViewByItemType(ItemType.WebView, 0, null, null, (string)url);
                }
            });
            // Not awaited. LoadData runs synchronously up to its first await, so both Ready flags
            // are already false when the constructor returns.
            LoadData();
        }

        public System.Windows.Input.ICommand LoadUrlCommand { get; set; }

        public override Task RefreshCommandExecute()
        {
            // In the preview app, refresh hands over to the navigation's reload and returns a
            // completed task without reloading here.
            if (App.Config.IsPreviewApp)
            {
                _navigation.GoToReloadData();  
                return Task.FromResult<object>(null);
            }
            App.Reachability.CheckAndWarn();
            // Passing true makes the tiles requests go to the network only. The teaser request
            // always uses cache and network.
            return LoadData(true);
        }

        public override void NavigationBarLeftButtonExecute()
        {
            MainPage.ShowHideMenu();
        }

        public override async void NavigationBarRightButtonExecute()
        {
            await NavigateToInformationView(CreateFavoritesViewModel());
        }

        public async Task LoadData(bool ignoreCache = false)
        {
            // On failure the teaser is cleared but still marked ready, so the view stops waiting
            // and shows no teaser.
            var teaserReq = new TeaserRequest(
                teaser =>
                    Device.BeginInvokeOnMainThread(
                        () =>
                        {
                            var teaserVm = new TeaserViewModel
                            {
                                Items =
                                    teaser.Select(CreateTeaserItemViewModel)
                                        .ToList()
                            };
                            // The ready flag is set before the teaser itself in both callbacks.
                            IsTeaserReady = true;
                            Teaser = teaserVm;
                        }),
                err => Device.BeginInvokeOnMainThread(
                    () =>
                    {
                        IsTeaserReady = true;
                        Teaser = null;
                    }));

            IsTeaserReady = false;
            IsHomePresetsReady = false;

            // The teaser request is awaited before any tiles request is created.
            await App.Api.LoadFromCacheAndNetwork(teaserReq);

            if (Settings.HomeScreenType == HomeScreenType.Homepresets)
            {
                var homePresetsReq = new HomePresetsRequest(
                    homepresets =>
                    {
                        if (homepresets == null)
                        {
                            // A null presets result falls back to recent articles with the same
                            // cache choice. This call is not awaited.
                            LoadRecentArticles(ignoreCache);
                        }
                        else
                        {
                            var tiles = homepresets.Select(CreateTileViewModel).ToList();
                            TilesViewModel tilesViewModel = new TilesViewModel(tiles);
                            // Only home preset tiles wire the dog-ear event. Recent article tiles
                            // wire tile selection only.
                            tilesViewModel.DogEarSelected += OnDogEarClicked;
                            tilesViewModel.TileSelected += OnTileClicked;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                IsHomePresetsReady = true;
                                HomePresets = tilesViewModel;
                            });
                        }
                    },
                    err => Device.BeginInvokeOnMainThread(() =>
                    {
                        // Unlike the teaser error path, a presets failure leaves
                        // IsHomePresetsReady false.
                        IsHomePresetsReady = false;
                        HomePresets = null;
                    }));

                if (ignoreCache)
                {
                    await App.Api.LoadFromNetwork(homePresetsReq);
                }
                else
                {
                    await App.Api.LoadFromCacheAndNetwork(homePresetsReq);
                }
            }
            else
            {
                LoadRecentArticles(ignoreCache);
            }
        }

        /// <summary>
        /// Loads the first page of 20 recent articles into a TilesViewModel and gives it a paging
        /// delegate and the page size 20.
        /// </summary>
        private async Task LoadRecentArticles(bool ignoreCache)
        {
            var cached = ignoreCache ? new List<TileViewModel>() : GetCachedTiles(20);
            // The paging delegate fetches the page at the given offset and limit and hands the
            // built tiles to success on the main thread, using the same cache choice as the first
            // page.
            Action<int, int, Action<List<TileViewModel>>> action = async (offset, limit, success) =>
            {
                var req = new RecentArticlesRequest(limit, offset,
                    recent =>
                    {
                        var tiles = recent.Select(CreateTileViewModel).ToList();

                        Device.BeginInvokeOnMainThread(() => success.Invoke(tiles));
                    });

                if (ignoreCache)
                {
                    await App.Api.LoadFromNetwork(req);
                }
                else
                {
                    await App.Api.LoadFromCacheAndNetwork(req);
                }
            };

            var reqFirst = new RecentArticlesRequest(20, 0,
                recent =>
                {
                    var tiles = recent.Select(CreateTileViewModel).ToList();
                    TilesViewModel tilesViewModel = new TilesViewModel(tiles, action, 20);
                    tilesViewModel.TileSelected += OnTileClicked;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Receiving the first page marks the tiles ready even when they are recent
                        // articles instead of presets.
                        IsHomePresetsReady = true;
                        HomePresets = tilesViewModel;
                    });
                });

            if (ignoreCache)
            {
                await App.Api.LoadFromNetwork(reqFirst);
            }
            else
            {
                await App.Api.LoadFromCacheAndNetwork(reqFirst);
            }
        }

        /// <summary>
        /// Reads cached recent-article pages of size limit until TryLoadFromCache returns false.
        /// With limit 20, if offsets 0, 20 and 40 are cached and 60 is not, it makes four calls and
        /// stops. Tiles reach the list only if the callback runs before TryLoadFromCache returns.
        /// </summary>
        private List<TileViewModel> GetCachedTiles(int limit)
        {
            var cached = new List<TileViewModel>();
            var hasNext = true;
            var offset = 0;
            while (hasNext)
            {
                var req = new RecentArticlesRequest(limit, offset,
                    recent =>
                    {
                        var tiles = recent.Select(CreateTileViewModel).ToList();
                        cached.AddRange(tiles);
                    });
                
                hasNext = App.Api.TryLoadFromCache(req);
                offset += limit;
            }

            return cached;
        }

        private TileViewModel CreateTileViewModel(HomePresetItem hp)
        {
            var tvm = new TileViewModel
            {
                Title = hp.Title,
                Model = hp,
                ImageUrl = hp.Image
            };

            // Every preset tile carries the theme's usage plus the StartScreen and Homepresets
            // flags.
            var usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.StartScreen | TileUsage.Homepresets;

            // Hugo is added for any non-article item under the Kilimanjaro theme, and for
            // Category, Events and FaceBook items under any theme. For example, an Article under
            // Kilimanjaro gets no Hugo, while a Category under another theme does.
            if ((ApplicationSettings.AppTheme == AppTheme.Kilimanjaro && hp.Type != ItemType.Article) ||
                (hp.Type == ItemType.Category || hp.Type == ItemType.Events || hp.Type == ItemType.FaceBook))
            {
                usage |= TileUsage.Hugo;
            }

            tvm.Usage = usage;

            return tvm;
        }

        /// <summary>
        /// Recent article tiles show the excerpt as text, carry the RecentArticles flag, and never
        /// get Hugo.
        /// </summary>
        private TileViewModel CreateTileViewModel(ArticleInfo r)
        {
            var tvm = new TileViewModel
            {
                Title = r.Title,
                Text = r.Excerpt,
                Model = r,
                Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.StartScreen | TileUsage.RecentArticles,
                ImageUrl = r.Image
            };

            return tvm;
        }

        private TeaserItemViewModel CreateTeaserItemViewModel(TeaserItem t)
        {
            var teaserItemViewModel = new TeaserItemViewModel
            {
                Title = t.Title,
                SelectCommand = new DelegateCommand(
                    () =>
                    {
                        // The command captures the teaser item, so a tap navigates with that
                        // item's type, id, category, title and URL.
                        NavigateToInformationViewByItemType(
                            t.Type, t.Id, t.CategoryId, t.Title, t.Url, null);
                    })
            };
            teaserItemViewModel.Image = t.Thumb;
            return teaserItemViewModel;
        }

        private void OnTileClicked(TileViewModel tvm)
        {
            // Dispatches on the runtime type of the tile's model. Any other model type does
            // nothing.
            if (tvm.Model is HomePresetItem)
            {
                var hp = (HomePresetItem)tvm.Model;
                NavigateToInformationViewByItemType(hp.Type, hp.Id, hp.CategoryId, hp.Title, hp.Url, null);
            }
            else if (tvm.Model is ArticleInfo)
            {
                var ai = (ArticleInfo)tvm.Model;
                // Event articles use the generic type navigation without a URL. All other articles
                // open through ArticleNavigation.
                if (ai.Type == ItemType.Event)
                    NavigateToInformationViewByItemType(
                        ai.Type, ai.Id, ai.CategoryId, ai.Title, null, null);
                else
                {
                    ArticleNavigation(ai.Id, ai.CategoryId, ai.Title);
                }
            }
        }

        private void OnDogEarClicked(TileViewModel tvm)
        {
            // Only home preset tiles of type Category react to a dog-ear tap.
            var hp = tvm.Model as HomePresetItem;
            if (hp == null)
            {
                return;
            }
            if (hp.Type == ItemType.Category)
            {
                if (_categories != null)
                {
                    // When categories are loaded, opens the category's own post with a null title.
                    // Otherwise it converts the preset's PostId to an int and uses the preset's
                    // title.
                    var cat = _categories.ItemsDictionary[hp.CategoryId];
                    ArticleNavigation(cat.PostId, cat.Id, null);
                }
                else
                {
                    ArticleNavigation(Convert.ToInt32(hp.PostId), hp.CategoryId, hp.Title);
                }
            }
        }

        private void ArticleNavigation(int articleId, int? categoryId, string title)
        {
            ArticleNavigation(articleId, categoryId, title, false);
        }

        private async void ArticleNavigation(int articleId, int? categoryId, string title, bool openPush)
        {
            ArticleInformationAsyncViewModel articleVm = CreateArticleViewModel(articleId, categoryId, title);

            // The first LoadData call, with (false, true), reports whether the article loaded, and
            // that happens before the page is pushed.
            bool articleLoaded = await articleVm.LoadData(false, true);

            await NavigateToInformationView(articleVm);

            // After the push, a loaded article is refreshed through its command. Otherwise
            // LoadData runs again with (false, false).
            if (articleLoaded)
                articleVm.RefreshCommand.Execute(null);
            else
                await articleVm.LoadData(false, false);

            if (openPush)
            {
                // Only opens from a push notification are tracked, labelled with the title and the
                // article's share link.
                DependencyService.Get<IGoogleAnalyticsService>().TrackEvent(
                    "Event Push", "Opened", title + " - " + articleVm.ShareLink);
            }
        }

        /// <summary>
        /// Entry point for callers outside the class, such as push handling, and the only path here
        /// that can set openPush.
        /// </summary>
        public void ShowArticle(int articleId, int? categoryId, string title, bool openPush)
        {
            ArticleNavigation(articleId, categoryId, title, openPush);
        }

        public void ShowCategory(int categoryId)
        {
            // The navigation task is not awaited.
            NavigateToInformationView(CreateCategoryViewModel(categoryId, null));
        }

        internal override void OnViewPushed()
        {
            base.OnViewPushed();

            // The preview app reports the API server as the screen name, and other apps report the
            // root path.
            var screenName = string.Empty;
            if (App.Config.IsPreviewApp)
                screenName = App.Api.Server;
            else
            screenName = "/";
            DependencyService.Get<IGoogleAnalyticsService>().TrackScreen(screenName);
        }
        #endregion
    }
}
