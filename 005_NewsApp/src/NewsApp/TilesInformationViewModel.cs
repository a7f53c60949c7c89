/*
 * Shows one category's screen as tile groups and reloads it in place when the category changes or
 * the user refreshes. ReloadData looks up the category and picks one of three loaders: a Facebook
 * feed grouped into date sections, a category's subcategories and/or articles, or an article feed
 * loaded by id alone. The loaders fill a shared article list, and GetPushTiles pages that list
 * into the article group on demand. A page requested before the articles arrive is parked and
 * replayed by OnArticlesLoaded. A reload counter lets article callbacks from an earlier load drop
 * their results. UpdateTiles swaps in each finished TilesViewModel on the main thread and moves
 * the tile and dog-ear handlers onto it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Diagnostics.Contracts;
using NewsApp.Models;
using NewsApp.Models.Api;
using NewsApp.Models.ApiImpl;
using NewsApp.Pages;
using NewsApp.Resources;
using NewsApp.Utils;
using NewsApp.ViewModels.Common;
using NewsApp.ViewModels.InformationViewModel;
using Xamarin.Forms;
using System.Windows.Input;
using NewsApp.ModelAdapters;

namespace NewsApp
{
    public class TilesInformationViewModel : InformationViewModel
    {
        private bool _isTilesReady;
        private TilesViewModel _tiles;
        private Action<List<TileViewModel>> _articlesGetDataCallback;
        private List<ArticleInfo> _articles;
        private int _categoryId;
        /// <summary>
        /// Goes up on every ReloadData call. Article callbacks compare it with the value they
        /// captured and do nothing if another reload has started since.
        /// </summary>
        private int _reloadVersion;
        private Category _category;
        private ItemType _typeFromConstructor;
        /// <summary>
        /// The reload is started but not awaited, so the constructor returns before any tiles
        /// exist. IsTilesReady stays false until a loader publishes tiles.
        /// </summary>
        public TilesInformationViewModel(int categoryId, string title, Settings settings, Categories categories, InformationPage mainPage,
            Navigation.ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            _categoryId = categoryId;
            NavigationBar.ShowTitle();
            NavigationBar.LeftButton.Image = NewsApp.Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = NewsApp.Resources.EmbededImages.FavoriteButtonMask;
            if (title != null)
            {
                NavigationBar.Title = title;
            }
            else
            {
                SetCategoryNameToNavigationTitle(_categoryId);
            }
            ReloadData(categoryId, isRefresh: false);
        }

        /// <summary>
        /// Same as the other constructor, but keeps itemType. ItemType.FaceBook here makes
        /// ReloadData load the Facebook feed even when the category's own type is different.
        /// </summary>
        public TilesInformationViewModel(ItemType itemType, int categoryId, string title, Settings settings, Categories categories, InformationPage mainPage,
            Navigation.ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            _typeFromConstructor = itemType;
            _categoryId = categoryId;
            NavigationBar.ShowTitle();
            NavigationBar.LeftButton.Image = NewsApp.Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = NewsApp.Resources.EmbededImages.FavoriteButtonMask;
            if (title != null)
            {
                NavigationBar.Title = title;
            }
            else
            {
                SetCategoryNameToNavigationTitle(_categoryId);
            }
            ReloadData(categoryId, isRefresh: false);
        }

        /// <summary>
        /// One date bucket for grouping Facebook items: an item falls in it when it was created
        /// strictly after From.
        /// </summary>
        private class Interval
        {
            public DateTime From { get; set; }
            public string Title { get; set; }
        }

        public override Boolean MenuEnabled
        {
            get { return false; }
        }

        public override Boolean IsSupportLandscape
        {
            get { return false; }
        }

        public Boolean IsTilesReady
        {
            get { return _isTilesReady; }
            protected set { Set(ref _isTilesReady, value); }
        }

        public TilesViewModel Tiles
        {
            get { return _tiles; }
            protected set { Set(ref _tiles, value); }
        }

        /// <summary>
        /// Pull-to-refresh reloads the same category, but from the network only and not from the
        /// cache.
        /// </summary>
        public override Task RefreshCommandExecute()
        {
            return ReloadData(_categoryId, isRefresh: true);
        }

        public override Int32 GetCurrentCategoryId()
        {
            return _categoryId;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override async void NavigationBarRightButtonExecute()
        {
            await NavigateToInformationView(CreateFavoritesViewModel());
        }

        /// <summary>
        /// Category and Facebook targets are reloaded inside this view model. Any other item type
        /// is left to the base class.
        /// </summary>
        protected override async void OnQuickNavigation(Int32 categoryId)
        {
            Category category = _categories.ItemsDictionary[categoryId];
            if (category.Type == ItemType.Category || category.Type == ItemType.FaceBook)
            {
                await ReloadData(categoryId, isRefresh: false);
            }
            else
            {
                base.OnQuickNavigation(categoryId);
            }
        }

        /// <summary>
        /// Order matters here. IsTilesReady is cleared and _reloadVersion bumped before anything
        /// awaits, so callbacks still pending from the previous load see a different version and
        /// drop their results.
        /// </summary>
        public async Task ReloadData(Int32 categoryId, Boolean isRefresh)
        {
            IsTilesReady = false;
            _categoryId = categoryId;
            _reloadVersion++;
            App.Reachability.CheckAndWarn();
            _category = null;
            // With a categories list present, an unknown id ends the load with an empty tile set
            // and an alert. The Facebook-by-id branch below is reached only when _categories is
            // null.
            if (_categories != null && !_categories.ItemsDictionary.TryGetValue(categoryId, out _category))
            {
                Tiles = new TilesViewModel(new List<TilesGroupViewModel>());
                await MainPage.DisplayAlert(ApplicationLanguage.Tip,
                                       ApplicationLanguage.ThereWasAnError,
                                       "OK");
                return;
            }
            SetCategoryNameToNavigationTitle(categoryId);
            // A Facebook type on the category or from the constructor wins over the normal
            // category loading.
            if ((_category != null && _category.Type == ItemType.FaceBook) || _typeFromConstructor == ItemType.FaceBook)
            {
                await LoadFacebookList();
            }
            else if (_category != null)
            {
                await LoadTilesByCategoriesObject(_category, isRefresh);
            }
            else
            {
                await LoadFacebookListById(isRefresh);
            }
        }

        /// <summary>
        /// Loads an article feed by _categoryId alone and shows it as one flat group. Unlike the
        /// category loader, it publishes a fresh TilesViewModel from each success callback instead
        /// of going through the paged group.
        /// </summary>
        private async Task LoadFacebookListById(Boolean isRefresh)
        {
            var tileGroups = new List<TilesGroupViewModel>();
            var hasTiles = false;
            var request = new ArticlesRequest(_categoryId,
                                              obj =>
                                              {
                                                  // Marks that tiles have been published, so a later
                                                  // error callback does not replace them with an empty
                                                  // list.
                                                  hasTiles = true;
                                                  // Проинициализируем viewmodel-ы отображения заметок
                                                  List<TileViewModel> articleTileViewModels =
                                                      obj.Select(CreateTileViewModel).ToList();
                                                  // Создадим viewmodel
                                                  var tiles = new TilesViewModel(articleTileViewModels);
                                                  tiles.TileSelected += OnTileSelected;
                                                  tiles.DogEarSelected += OnDogEarSelected;
                                                  // Присвоим окончательные значения viewmodel-ей
                                                  Device.BeginInvokeOnMainThread(() =>
                                                  {
                                                      Tiles = tiles;
                                                      IsTilesReady = true;
                                                  });
                                              },
                                              error =>
                                              {
                                                  // On error with no articles loaded yet, records an
                                                  // empty list. This also lets any parked page request
                                                  // run and receive nothing.
                                                  if (_articles == null)
                                                  {
                                                      OnArticlesLoaded(_categoryId, new List<ArticleInfo>());
                                                  }
                                                  if (!hasTiles)
                                                  {
                                                      UpdateTiles(tileGroups);
                                                  }
                                              });
            if (isRefresh)
            {
                await App.Api.LoadFromNetwork(request);
            }
            else
            {
                await App.Api.LoadFromCacheAndNetwork(request);
            }
        }

        /// <summary>
        /// The parameter shadows the _category field. Shared state is reset first so that
        /// GetPushTiles parks its requests until this load delivers articles.
        /// </summary>
        private async Task LoadTilesByCategoriesObject(Category _category, Boolean isRefresh)
        {
            var tileGroups = new List<TilesGroupViewModel>();
            _articlesGetDataCallback = null;
            _articles = null;
            App.AppIndex.OnPageAppear(_category.Title, $"?category={_categoryId}", null);
            // Если есть подкатегории
            if (_category.ShowSubcategories)
            {
                // Subcategories are categories whose ParentId equals this one's Id. They are shown
                // right away in their own group, before any article request is made.
                List<Category> children = _categories.ItemsDictionary.Where(c => c.Value.ParentId == _category.Id).Select(c => c.Value).ToList();
                List<TileViewModel> tileViewModels = children.Select(CreateTileViewModel).ToList();
                tileGroups.Add(new TilesGroupViewModel(tileViewModels));
                UpdateTiles(tileGroups);
            }
            // With subcategories on and overview posts off, the page is only the subcategory
            // group, and no articles are requested.
            if (_category.ShowSubcategories && !_category.ShowOverviewposts)
            {
                return;
            }
            // Articles are shown in a paged group that fetches 20 tiles at a time through
            // GetPushTiles. When both sections are shown, a spacer header separates them. Example:
            // ShowSubcategories and ShowOverviewposts both true gives two groups, subcategories
            // first, then articles with a Space header.
            TilesGroupViewModel tileGroup = new TilesGroupViewModel(GetPushTiles, 20);
            if (_category.ShowSubcategories && _category.ShowOverviewposts)
            {
                tileGroup.Header = new TilesGroupViewModelHeader() { Type = TilesGroupViewModelHeader.TileGroupHeaderType.Space };
            }
            tileGroups.Add(tileGroup);
            // Captured so both callbacks can tell whether ReloadData has run again since this
            // request was made.
            var version = _reloadVersion;
            var request = new ArticlesRequest(_categoryId, 
                articles =>
                {
                    if (version != _reloadVersion)
                    {
                        return;
                    }
                    OnArticlesLoaded(_categoryId, articles);
                    UpdateTiles(tileGroups);
                },
                error =>
                {
                    if (version != _reloadVersion)
                    {
                        return;
                    }
                    // An error after articles were already loaded keeps them and only rebuilds the
                    // tiles. An error with nothing loaded stores an empty list, so the article
                    // group shows no tiles.
                    if (_articles == null)
                    {
                        OnArticlesLoaded(_categoryId, new List<ArticleInfo>());
                    }
                    UpdateTiles(tileGroups);
                });
            if (isRefresh)
            {
                await App.Api.LoadFromNetwork(request);
            }
            else
            {
                await App.Api.LoadFromCacheAndNetwork(request);
            }

        }

        /// <summary>
        /// Stamps every article with the category being shown; OnTileSelected later opens the
        /// article under that category. If the article group asked for a page before the data
        /// arrived, that request is cleared and then replayed as the first page of 20.
        /// </summary>
        private void OnArticlesLoaded(Int32 categoryId, List<ArticleInfo> articles)
        {
            foreach (var info in articles)
            {
                info.CategoryId = categoryId;
            }
            _articles = articles.ToList();
            if (_articlesGetDataCallback!=null)
            {
                var callback = _articlesGetDataCallback;
                _articlesGetDataCallback = null;
                GetPushTiles(0, 20, callback);
            }
        }

        /// <summary>
        /// Handlers are taken off the old TilesViewModel so that a replaced instance no longer
        /// reaches OnTileSelected or OnDogEarSelected. The new one is built on the calling thread,
        /// but it is assigned on the main thread because the bound properties change there.
        /// </summary>
        private void UpdateTiles(List<TilesGroupViewModel> tileSections)
        {
            if (Tiles != null)
            {
                Tiles.TileSelected -= OnTileSelected;
                Tiles.DogEarSelected -= OnDogEarSelected;
            }
            TilesViewModel tiles = new TilesViewModel(tileSections);
            tiles.TileSelected += OnTileSelected;
            tiles.DogEarSelected += OnDogEarSelected;
            Device.BeginInvokeOnMainThread(() =>
                                           {
                                               Tiles = tiles;
                                               IsTilesReady = true;
                                           });
        }

        private List<Interval> _intervals;

        /// <summary>
        /// Data source for the paged article group. Before articles are loaded, only the latest
        /// callback is kept, and OnArticlesLoaded replays it. Example: with 50 articles, offset 40
        /// and limit 20 returns tiles for articles 41 to 50. Offset 60 returns an empty list. The
        /// callback always runs on the main thread.
        /// </summary>
        public void GetPushTiles(int offset, int limit, Action<List<TileViewModel>> callback)
        {
            if (_articles == null)
            {
                _articlesGetDataCallback = callback;
                return;
            }
            var tileViewModels = _articles.Skip(offset).Take(limit).Select(CreateTileViewModel).ToList();
            Device.BeginInvokeOnMainThread(() =>
            {
                callback(tileViewModels);
            });
        }

        /// <summary>
        /// Wraps one date bucket's Facebook items in a group with a title header.
        /// </summary>
        private TilesGroupViewModel CreateTilesGroupViewModel(KeyValuePair<string, List<FacebookItem>> group,
                                                              string title)
        {
            var tileViewModels = group.Value.Select(CreateTileViewModel);
            return new TilesGroupViewModel(tileViewModels)
                   {
                       Header = new TilesGroupViewModelHeader()
                                {
                                    Title = title,
                                    Type = TilesGroupViewModelHeader.TileGroupHeaderType.Title
                                }
                   };
        }

        private TileViewModel CreateTileViewModel(FacebookItem t)
        {
            var tileModel = new TileViewModel()
                            {
                                Title = t.Message,
                                Model = t,
                                ImageUrl = String.IsNullOrEmpty(t.Picture) ? t.Picture : Uri.UnescapeDataString(t.Picture),
                                Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Categories
                            };
            return tileModel;
        }

        private TileViewModel CreateTileViewModel(ArticleInfo a)
        {
            var tileModel = new TileViewModel()
                            {
                                Title = a.Title,
                                Text = a.Excerpt,
                                Model = a,
                                Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Categories,
                                ImageUrl = a.Thumb
                            };
            return tileModel;
        }

        private TileViewModel CreateTileViewModel(Category c)
        {
            var tileModel = new TileViewModel()
                            {
                                Title = c.Title,
                                Model = c,
                                Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Hugo | TileUsage.Categories,
                                ImageUrl = c.Image
                            };
            return tileModel;
        }

        /// <summary>
        /// The action depends on the model's runtime type. An article is loaded once with
        /// isFirstCall true before the page is pushed. If that works, a refresh runs after
        /// navigation; if not, a second LoadData with isFirstCall false is made. A category opens
        /// its own tiles view, and a Facebook item opens its detail view.
        /// </summary>
        private async void OnTileSelected(TileViewModel tvm)
        {
            var article = tvm.Model as ArticleInfo;
            if (article != null)
            {
                var informationViewModel = CreateArticleViewModel(article.Id, article.CategoryId, title: article.Title);
                var success = await informationViewModel.LoadData(isRefresh: false, isFirstCall: true);
                await NavigateToInformationView(informationViewModel);
                if (success)
                {
                    informationViewModel.RefreshCommand.Execute(null);
                }
                else
                {
                    await informationViewModel.LoadData(isRefresh: false, isFirstCall: false);
                }
            }

            var category = tvm.Model as Category;
            if (category != null)
            {
                await NavigateToInformationView(CreateCategoryViewModel(category.Id));
            }

            var facebookItem = tvm.Model as FacebookItem;
            if (facebookItem != null)
            {
                await NavigateToInformationView(CreateFacebookItemInformationViewModel(facebookItem));
            }
        }

        /// <summary>
        /// The dog-ear on a category tile opens that category's post (PostId) as an article, with
        /// the same load, navigate and then refresh-or-retry sequence as an article tile.
        /// </summary>
        private async void OnDogEarSelected(TileViewModel tvm)
        {
            var category = tvm.Model as Category;
            {
                if (category != null)
                {
                    var informationViewModel = CreateArticleViewModel(category.PostId, category.Id, null);
                    var success = await informationViewModel.LoadData(isRefresh: false, isFirstCall: true);
                    await NavigateToInformationView(informationViewModel);
                    if (success)
                    {
                        informationViewModel.RefreshCommand.Execute(null);
                    }
                    else
                    {
                        await informationViewModel.LoadData(isRefresh: false, isFirstCall: false);
                    }
                }
            }
        }

        /// <summary>
        /// Each Facebook item goes into the first date bucket it fits, and each bucket that has
        /// items becomes one titled section. A null feed gives no sections, so the view ends up
        /// with an empty tile set.
        /// </summary>
        private async Task LoadFacebookList()
        {
            var tileGroups = new List<TilesGroupViewModel>();
            var facebook = await App.Api.GetFacebookFeeds();
            _intervals = GetIntervals();
            var groups = new Dictionary<string, List<FacebookItem>>();
            foreach (var item in facebook?.Items ?? new List<FacebookItem>())
            {
                Interval interval = GetIntervalForItem(item);
                if (!groups.ContainsKey(interval.Title))
                {
                    groups[interval.Title] = new List<FacebookItem>();
                }
                groups[interval.Title].Add(item);
            }
            foreach (var kvp in groups)
            {
                string sectionTitle = kvp.Key;
                TilesGroupViewModel tilesGroup = CreateTilesGroupViewModel(kvp, sectionTitle);
                tileGroups.Add(tilesGroup);
            }
            UpdateTiles(tileGroups);
        }

        /// <summary>
        /// Buckets overlap, since a yesterday item is also later than this month's start, so list
        /// order decides. The first bucket, newest first, whose From is earlier than CreatedTime
        /// wins. Example: an item created yesterday at 15:00 is not after today's midnight but is
        /// after yesterday's, so it lands in Yesterday. An item created exactly at today's midnight
        /// also goes to Yesterday, because the test is strict.
        /// </summary>
        private Interval GetIntervalForItem(FacebookItem item)
        {
            foreach (Interval interval in _intervals)
            {
                if (item.CreatedTime > interval.From)
                {
                    return interval;
                }
            }
            return null;
        }

        /// <summary>
        /// All bounds are taken from the local date at midnight. They are listed from the most
        /// recent to the oldest, ending with DateTime.MinValue as a catch-all. Week, month and year
        /// starts come from the StartOfWeek, StartOfMonth and StartOfYear extension methods.
        /// </summary>
        private List<Interval> GetIntervals()
        {
            var intervals = new List<Interval>();
            DateTime now = DateTime.Now.Date;
            intervals.Add(new Interval
                          {
                              From = now,
                              Title = ApplicationLanguage.Today
                          });
            intervals.Add(new Interval
                          {
                              From = now.AddDays(-1),
                              Title = ApplicationLanguage.Yesterday
                          });
            intervals.Add(new Interval
                          {
                              From = now.AddDays(-2),
                              Title = ApplicationLanguage.TheDayBeforeYesterday
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfWeek(),
                              Title = ApplicationLanguage.ThisWeek
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfWeek().AddDays(-7),
                              Title = ApplicationLanguage.LastWeek
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfWeek().AddDays(-14),
                              Title = ApplicationLanguage.TheWeekBeforeLast
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfMonth(),
                              Title = ApplicationLanguage.ThisMonth
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfMonth().AddMonths(-1),
                              Title = ApplicationLanguage.LastMonth
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfMonth().AddMonths(-2),
                              Title = ApplicationLanguage.SecondLastMonth
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfMonth().AddMonths(-3),
                              Title = ApplicationLanguage.BeforeTwoMonths
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfYear(),
                              Title = ApplicationLanguage.ThisYear
                          });
            intervals.Add(new Interval
                          {
                              From = now.StartOfYear().AddYears(-1),
                              Title = ApplicationLanguage.LastYear
                          });
            intervals.Add(new Interval
                          {
                              From = DateTime.MinValue,
                              Title = ApplicationLanguage.OlderThanLastYear
                          });
            return intervals;
        }

        internal override void OnViewPopped()
        {
            base.OnViewPopped();
            // Reports the page as gone, using the same ?category= path that
            // LoadTilesByCategoriesObject sent to OnPageAppear, but only for Category-type items.
            if (_category != null && _category.Type == ItemType.Category)
            {
                App.AppIndex.OnPageDisappear("?category=" + _categoryId);
            }
        }
    }
}
