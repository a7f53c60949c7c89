/*
 * Drives a screen with two switchable lists: saved bookmarks and recent push notifications. The
 * constructor builds the bookmark list synchronously from local storage. It also sets up a paged
 * notification list, whose pages are fetched from the API on a background task and delivered on
 * the main thread. Opening a row records it as read in storage and on every matching row in both
 * lists, and articles also open an article view. Toggling a star writes to favorites storage and
 * mirrors the flag across both lists. Each time the view is pushed or popped, the bookmark list is
 * reconciled with storage again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NewsApp
{
    public class FavoritesAndPushHistoryInformationViewModel : InformationViewModel
    {
        FavoritesAndPushHistoryMode _mode;
        bool _isNoBookmarks;
        ObservableCollection<FavoriteAndPushHistoryItemViewModel> _favorites;
        EndlessList<FavoriteAndPushHistoryItemViewModel> _pushes;

        public FavoritesAndPushHistoryInformationViewModel(
            Settings settings,
            Categories categories,
            InformationPage mainPage,
            Navigation.ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.NoButtonMask;
            NavigationBar.Title = Resources.ApplicationLanguage.BookmarksNotifications;
            NavigationBar.ShowTitle();

            // The screen always opens on the bookmarks tab.
            Mode = FavoritesAndPushHistoryMode.Favorites;

            SelectFavoritesCommand = new DelegateCommand(SelectFavoritesCommandExecuete);
            SelectPushesCommand = new DelegateCommand(SelectPushesCommandExecute);

            // LoadData runs last, after the commands exist, and it sets Favorites, so Favorites is
            // never null when SelectFavoritesCommandExecuete reads its Count.
            LoadData();
        }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }

        public System.Windows.Input.ICommand SelectFavoritesCommand { get; set; }

        public System.Windows.Input.ICommand SelectPushesCommand { get; set; }

        public FavoritesAndPushHistoryMode Mode
        {
            get { return _mode; }
            set { Set(ref _mode, value); }
        }

        /// <summary>
        /// True only when the bookmarks tab is shown and the list is empty; the notifications tab
        /// always clears it.
        /// </summary>
        public bool IsNoFavorites
        {
            get { return _isNoBookmarks; }
            set { Set(ref _isNoBookmarks, value); }
        }

        public ObservableCollection<FavoriteAndPushHistoryItemViewModel> Favorites
        {
            get { return _favorites; }
            set { Set(ref _favorites, value); }
        }

        public EndlessList<FavoriteAndPushHistoryItemViewModel> Pushes
        {
            get { return _pushes; }
            set { Set(ref _pushes, value); }
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override int GetCurrentCategoryId()
        {
            // This screen has no category of its own, so it reports int.MinValue in place of a
            // category id.
            return int.MinValue;
        }

        #region Load data

        private void LoadData()
        {
            LoadFavorites();
            LoadRecentPushes();
        }

        private void SelectFavoritesCommandExecuete()
        {
            Mode = FavoritesAndPushHistoryMode.Favorites;
            // Recomputed on each switch because stars toggled in the notifications tab insert or
            // remove bookmark rows.
            IsNoFavorites = Favorites.Count == 0;
        }

        private void SelectPushesCommandExecute()
        {
            Mode = FavoritesAndPushHistoryMode.Pushes;
            IsNoFavorites = false;
        }

        private void LoadRecentPushes()
        {
            // EndlessList calls LoadRecentPushed with an offset and a page size of 20, and uses
            // the lambda to create dummy placeholder items.
            _pushes = new EndlessList<FavoriteAndPushHistoryItemViewModel>(LoadRecentPushed, 20, () => new DummyFavoriteAndPushHistoryItemViewModel());
        }

        void LoadFavorites()
        {
            var readed = App.Storage.Readed.GetReaded();
            var saved = App.Storage.Favorites.GetFavorites();
            // Newest-added first: bookmarks added at 10:00 and at 11:00 show the 11:00 one on top.
            // The read set is fetched once and shared by every row.
            var viewModels = saved.OrderByDescending(f => f.AddedTime)
                                  .Select(f => CreateFavoriteAndPushHistoryItemViewModel(f, readed))
                                  .ToList();
            Favorites = new ObservableCollection<FavoriteAndPushHistoryItemViewModel>(viewModels);

            IsNoFavorites = Favorites.Count == 0;

        }

        void LoadRecentPushed(int offset, int limit, Action<List<FavoriteAndPushHistoryItemViewModel>> callBack)
        {
            // After a backend change, no request is made and an empty page is returned. The
            // callback still goes through the main thread, so callBack always runs there.
            if (App.BackendUrlChanged)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    callBack(new List<FavoriteAndPushHistoryItemViewModel>());
                });

                return;
            }

            RecentNotificationsRequest request = new RecentNotificationsRequest(
                App.Config.AppId,
                offset,
                limit,
                items =>
            {
                // A null response is treated as an empty page.
                items = items ?? new List<PushHistoryInfo>();

                var readed = App.Storage.Readed.GetReaded();
                // Keyed by id so each notification row can check its favorited state with a single
                // lookup.
                var favorites = App.Storage.Favorites.GetFavorites()
                                                     .ToDictionary(f => f.Id);
                // Alerts are HTML-decoded, so "&amp;" shows as "&". Only the first listed category
                // is kept, or null when there are none. Notification dates use the local date
                // format.
                var viewModels = items.Select(rp => new FavoriteAndPushHistoryItemViewModel(true)
                {
                    Title = System.Net.WebUtility.HtmlDecode(rp.Alert),
                    Id = rp.PostID,
                    IsRead = readed.Contains(rp.PostID),
                    IsFavorited = favorites.ContainsKey(rp.PostID),
                    ItemType = rp.Type,
                    CategoryId = rp.Categories != null && rp.Categories.Length > 0 ? (int?)rp.Categories[0] : default(int?),
                    Date = DateUtils.LocalFormatDateAndTime(rp.Timestamp),
                    DateTime = rp.Timestamp
                })
                                      .ToList();
                // Commands are attached after the rows are built so that each lambda captures its
                // own row.
                foreach (var vm in viewModels)
                {
                    vm.OpenCommand = new DelegateCommand(() => OpenCommandExecute(vm));
                    vm.FavoriteCommand = new DelegateCommand(() => FavoriteCommandExecute(vm));
                }

                // The page is handed back on the main thread because it updates a list the view is
                // bound to.
                Device.BeginInvokeOnMainThread(() =>
                {
                    callBack(viewModels);
                });
            },
                error =>
                {
                    // A failed request produces an empty page instead of an exception.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        callBack(new List<FavoriteAndPushHistoryItemViewModel>());
                    });
                });

            // The request runs on a thread-pool task so the UI thread is not blocked.
            Task.Run(() => App.Api.LoadFromCacheAndNetwork(request));
        }

        /// <summary>
        /// Builds a bookmark row from a stored favorite and marks it read if its id is in the given
        /// read set.
        /// </summary>
        private FavoriteAndPushHistoryItemViewModel CreateFavoriteAndPushHistoryItemViewModel(FavoriteStorageItem f, HashSet<int> readed)
        {
            var vm = new FavoriteAndPushHistoryItemViewModel(false)
            {
                Id = f.Id,
                Title = f.Title,
                CategoryId = f.CategoryId,
                Date = DateUtils.FormatDateAndTime(f.Date),
                DateTime = f.Date,
                ItemType = f.Type,
                IsRead = readed.Contains(f.Id)
            };

            vm.OpenCommand = new DelegateCommand(async () => await OpenCommandExecute(vm));
            vm.FavoriteCommand = new DelegateCommand(() => FavoriteCommandExecute(vm));

            return vm;
        }

        async Task OpenCommandExecute(FavoriteAndPushHistoryItemViewModel viewModel)
        {
            // Read state is persisted first, so it survives even if navigation fails.
            App.Storage.Readed.AddReaded(viewModel.Id);
            viewModel.IsRead = true;

            // The same id can appear in both lists, so every matching row is marked read, not just
            // the row that was tapped.
            var favorites = this.Favorites.Where(f => f.Id == viewModel.Id);
            var pushes = this.Pushes.Where(p => p.Id == viewModel.Id);
            foreach (var item in Enumerable.Concat(favorites, pushes))
            {
                item.IsRead = true;
            }

            // Only articles navigate; other item types are only marked read.
            if (viewModel.ItemType == ItemType.Article)
            {
                ArticleInformationAsyncViewModel articleViewModel =
                    CreateArticleViewModel(viewModel.Id, viewModel.CategoryId, viewModel.Title);

                // The first load, with true as its second argument, runs before navigation. If it
                // fails, the data is loaded again with false once the view is shown. If it
                // succeeds, the view is shown and then refreshed.
                bool isLoaded = await articleViewModel.LoadData(false, true);

                await NavigateToInformationView(articleViewModel);

                if (!isLoaded)
                {
                    await articleViewModel.LoadData(false, false);
                }
                else
                {
                    articleViewModel.RefreshCommand.Execute(null);
                }
            }
        }

        void FavoriteCommandExecute(FavoriteAndPushHistoryItemViewModel viewModel)
        {
            // Notification row: flip the star and copy the new state to every notification row
            // with the same id.
            if (viewModel.IsPush)
            {
                viewModel.IsFavorited = !viewModel.IsFavorited;

                var pushVm = Pushes.Where(p => p.Id == viewModel.Id);
                foreach (var p in pushVm)
                {
                    p.IsFavorited = viewModel.IsFavorited;

                }

                // Unstarring removes the entry from storage and from the bookmark list. ToList
                // copies the matches so the list can be changed while looping.
                if (!viewModel.IsFavorited)
                {
                    App.Storage.Favorites.Remove(viewModel.Id);
                    foreach (var f in Favorites.Where(f => f.Id == viewModel.Id).ToList())
                    {
                        Favorites.Remove(f);
                    }
                    return;
                }

                // Starring adds a separate bookmark row at the top, matching the newest-first
                // order, and copies the notification's fields.
                var newVm = new FavoriteAndPushHistoryItemViewModel(false)
                {
                    Id = viewModel.Id,
                    Date = viewModel.Date,
                    Title = viewModel.Title,
                    CategoryId = viewModel.CategoryId,
                    ItemType = viewModel.ItemType,
                    IsRead = viewModel.IsRead,
                    IsFavorited = true,
                    DateTime = viewModel.DateTime
                };
                newVm.OpenCommand = new DelegateCommand(() => OpenCommandExecute(newVm));
                newVm.FavoriteCommand = new DelegateCommand(() => FavoriteCommandExecute(newVm));
                Favorites.Insert(0, newVm);

                // Only articles and events are written to storage; other types get a bookmark row
                // but are not persisted.
                if (viewModel.ItemType == ItemType.Article)
                {
                    App.Storage.Favorites.AddArticle(viewModel.Id, viewModel.CategoryId, viewModel.Title, viewModel.DateTime);
                }
                else if (viewModel.ItemType == ItemType.Event)
                {
                    App.Storage.Favorites.AddEvent(viewModel.Id, viewModel.Title);
                }
            }
            else
            {
                // Bookmark row: always an unstar. Storage removal happens only for articles and
                // events, but the row is removed and matching notification rows are unstarred in
                // every case.
                if (viewModel.ItemType == ItemType.Article || viewModel.ItemType == ItemType.Event)
                {
                    App.Storage.Favorites.Remove(viewModel.Id);
                }
                var pushVm = Pushes.Where(p => p.Id == viewModel.Id);
                foreach (var p in pushVm)
                {
                    p.IsFavorited = false;
                }

                // Clearing the commands drops their captures of this screen before the row leaves
                // the list.
                viewModel.OpenCommand = null;
                viewModel.FavoriteCommand = null;

                Favorites.Remove(viewModel);
            }
        }
        #endregion

        #region Extra

        internal override void OnViewPopped()
        {
            base.OnViewPopped();

            // Stars may have been changed on another screen, such as an opened article, so the
            // lists are checked against storage again.
            ReEstimateIsFavorite();
        }

        internal override void OnViewPushed()
        {
            base.OnViewPushed();

            ReEstimateIsFavorite();
        }

        private void ReEstimateIsFavorite()
        {
            var readed = App.Storage.Readed.GetReaded();

            var favorites = App.Storage.Favorites.GetFavorites();

            // Diff by id. If the list holds {1, 2} and storage holds {2, 3}, row 1 is removed and
            // row 3 is added.
            var removedFavorites = Favorites.Where(f => favorites.All(a => a.Id != f.Id)).ToList();
            var addedFavorites = favorites.Where(f => Favorites.All(a => a.Id != f.Id))
                                          .Select(a => CreateFavoriteAndPushHistoryItemViewModel(a, readed))
                                          .ToList();

            foreach (var item in removedFavorites)
            {
                Favorites.Remove(item);
            }

            foreach (var item in addedFavorites)
            {
                // New rows are appended at the end rather than placed by their added time.
                Favorites.Add(item);
            }

            // Only notification rows whose id is in the diff change, so untouched stars keep their
            // current state.
            foreach (var vm in _pushes)
            {
                if (removedFavorites.Any(a => a.Id == vm.Id))
                {
                    vm.IsFavorited = false;
                }

                if (addedFavorites.Any(a => a.Id == vm.Id))
                {
                    vm.IsFavorited = true;
                }
            }

        }

        #endregion
    }
}
