/*
 * Base view model for the app's information pages. The constructor builds the shared navigation
 * bar, side menu and category list from Settings and Categories. Item types from menus, tiles, QR
 * scans and deep links are turned into child view models, each wrapped in a new InformationPage
 * and pushed onto ApplicationNavigation. Every child gets the same Settings, Categories, MainPage
 * and navigation objects. A single _inTransition flag allows one push at a time until OnViewPushed
 * clears it. Logout clears stored credentials and cookie state and then broadcasts a
 * MessagingCenter message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using NewsApp.Resources;
using NewsApp.Services;
using NewsApp.Navigation;
using NewsApp.Services.Utils;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Subclasses must supply MenuEnabled and IsSupportLandscape. They can override the refresh,
    /// navigation-bar button and view lifecycle hooks, which do nothing by default.
    /// </summary>
    public abstract class InformationViewModel : ViewModelBase
    {
        #region Services
        /// <summary>
        /// These services are resolved through DependencyService as field initializers, so they are
        /// set for each instance before the constructor body runs.
        /// </summary>
        private readonly ICookiesService _cookiesService = DependencyService.Get<ICookiesService>();
        private readonly IEventService _eventService = DependencyService.Get<IEventService>();
        private readonly IArticleService _articleService = DependencyService.Get<IArticleService>();
        #endregion

        #region PrivateFields
        protected readonly ApplicationNavigation _navigation;
        /// <summary>
        /// Set when a push starts and cleared only in OnViewPushed. While it is true,
        /// NavigateToInformationView ignores every request.
        /// </summary>
        private bool _inTransition;
        /// <summary>
        /// Flat copy of the category dictionary values. It is null when the view model was built
        /// without a Categories object.
        /// </summary>
        private List<Category> _categoriesList;
        protected Categories _categories;
        #endregion

        #region PublicProperties
        protected Settings Settings { get; set; }
        protected InformationPage MainPage { get; set; }
        public NavigationBarViewModel NavigationBar { get; set; }
        public MenuViewModel Menu { get; set; }

        /// <summary>
        /// NavigateToInformationViewByItemType checks this for null to choose which
        /// CreateCategoryViewModel overload to call.
        /// </summary>
        public List<Category> Categories
        {
            get { return _categoriesList; }
            set
            {
                Set(ref _categoriesList, value);
            }
        }

        public ICommand SelectCategoryCommand { get; set; }
        public ICommand RefreshCommand { get; set; }
        public string BannerId => App.Storage.AppSettings.AdMob.BannerId;

        public bool AdMobIsActive
        {
            get { return App.Storage.AppSettings.AdMob.IsActive; }
        }

        public bool UseBanner
        {
            get { return App.Storage.AppSettings.AdMob.UseBanner; }
        }
        #endregion

        #region AbstractProperties
        public abstract bool MenuEnabled { get; }

        public abstract bool IsSupportLandscape { get; }
        #endregion

        #region Constructor
        /// <summary>
        /// Settings must not be null, because LogoUrl and Menu are read from it here. categories
        /// may be null, which leaves Categories null.
        /// </summary>
        public InformationViewModel(Settings settings, 
            Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
        {
            _navigation = navigation;
            MainPage = mainPage;
            Settings = settings;
            _categories = categories;
            Categories = _categories != null ?
                _categories.ItemsDictionary.Values.ToList() : null;
            // The command's int parameter is a category id, which is handed to OnQuickNavigation.
            SelectCategoryCommand = new DelegateCommand<int>(OnQuickNavigation);
            NavigationBar = new NavigationBarViewModel
            {
                LogoImageUrl = Settings.LogoUrl,
                LeftButton = new NavigationBarButtonViewModel
                {
                    Image = EmbededImages.MenuButtonMask,
                    Command = new DelegateCommand(NavigationBarLeftButtonExecute)
                },
                RightButton = new NavigationBarButtonViewModel
                {
                    Image = EmbededImages.FavoriteButtonMask,
                    Command = new DelegateCommand(NavigationBarRightButtonExecute)
                },
                DropdownImage = EmbededImages.DropdownMask
            };

            // One menu item is created for each Settings.Menu entry. Each lambda captures its own
            // entry m, so every item opens the entry it was built from.
            Menu = new MenuViewModel
            {
                Items = Settings.Menu.Select(m => new MenuItemViewModel
                {
                    Title = m.Title,
                    OpenCommand = new DelegateCommand(() => OnMenuOpenExecute(m))
                }).ToList()
            };
            // The logout item is added only if cookie or login info exists when this view model is
            // constructed. It is not added or removed later if that state changes.
            if (_cookiesService.HasCookieInfo() || _cookiesService.HasLoginInfo())
            {
                Menu.Items.Add(new MenuItemViewModel
                {
                    Title = "Abmelden",
                    OpenCommand = new DelegateCommand(Logout)
                });
            }

            // The command wraps the virtual RefreshCommandExecute, so subclasses change the
            // refresh behaviour by overriding that method rather than replacing the command.
            RefreshCommand = new Command(async () =>
            {
                await RefreshCommandExecute();
            });
        }
        #endregion

        #region PublicMethods
        /// <summary>
        /// Clears the category password, the user credentials on App and all cookie service fields.
        /// It then sends "DeleteCacheAndReloadInformation" with this as the sender, so the actual
        /// cache deletion and reload is done by whatever subscribes to that message.
        /// </summary>
        private void Logout()
        {
            App.Storage.CategoryLogin.Password = null;
            App.categoryLoginPassword = null;
            App.userLogin = null;
            App.userPassword = null;
            _cookiesService.CookieName = null;
            _cookiesService.CookieValues = null;
            _cookiesService.Login = null;
            _cookiesService.Password = null;
            MessagingCenter.Send<object>(this, "DeleteCacheAndReloadInformation");
        }

        /// <summary>
        /// The default returns an already completed task, so refreshing does nothing unless a
        /// subclass overrides this.
        /// </summary>
        public virtual async Task RefreshCommandExecute()
        {
            await Task.FromResult<object>(null);
        }

        public virtual void NavigationBarLeftButtonExecute()
        {
        }

        public virtual void NavigationBarRightButtonExecute()
        {
        }

        /// <summary>
        /// Subclasses that have a current category must override this; the base version always
        /// throws.
        /// </summary>
        public virtual int GetCurrentCategoryId()
        {
            throw new NotSupportedException("No current category");
        }

        /// <summary>
        /// Requires _categories to be non-null and to contain categoryId, otherwise the lookup
        /// throws. Map categories open the locations view titled with the category's name, and all
        /// others open the tiles view. CollapseStack runs after the push has been awaited.
        /// </summary>
        protected virtual async void OnQuickNavigation(int categoryId)
        {
            Category category = _categories.ItemsDictionary[categoryId];
            if (category.Type == ItemType.Map)
            {
                await NavigateToInformationView(CreateLocationsInformationViewModel(category.Title));
            }
            else
            {
                await NavigateToInformationView(CreateCategoryViewModel(categoryId));
            }
            _navigation.CollapseStack();
        }

        /// <summary>
        /// If a transition is in progress, the given view model is dropped and no page is created.
        /// The page's menu setting comes from the target view model's MenuEnabled.
        /// </summary>
        protected async Task NavigateToInformationView(InformationViewModel viewModel)
        {
            if (!_inTransition)
            {
                _inTransition = true;
                var detailsPage = new InformationPage(viewModel.MenuEnabled);
                detailsPage.ViewModel = viewModel;
                await _navigation.PushAsync(detailsPage);
            }
        }
        
        /// <summary>
        /// Dispatches on item type to the matching factory and push. Because it is async void,
        /// callers cannot await it or observe its exceptions. url, subject and receiver are used
        /// only by the WebView and Mail cases.
        /// </summary>
        protected async void NavigateToInformationViewByItemType(
            ItemType type, int id, int? categoryId, 
            string title, string url=null, string subject=null, string receiver=null)
        {
            switch (type)
            {
                case ItemType.Article:
                    var articleViewModel = CreateArticleViewModel(id, categoryId, title);
                    // The first LoadData result decides what happens after the push. False leads
                    // to a second LoadData(false, false) being awaited, and true runs the view
                    // model's RefreshCommand instead.
                    var isFavotireArticle = await articleViewModel.LoadData(false, true);
                    await NavigateToInformationView(articleViewModel);
                    if (!isFavotireArticle)
                    {
                        await articleViewModel.LoadData(false, false);
                    }
                    else
                    {
                        articleViewModel.RefreshCommand.Execute(null);
                    }
                    break;
                case ItemType.Application:
                    await NavigateToInformationView(CreateBrowseViewModel(categoryId, title));
                    break;
                // With no category list, the overload that also takes the item type is used.
                // Otherwise only the id and title are passed.
                case ItemType.Category:
                case ItemType.FaceBook:
                    if (Categories == null)
                    {
                        await NavigateToInformationView(CreateCategoryViewModel(type, id, title));
                    }
                    else
                    {
                        await NavigateToInformationView(CreateCategoryViewModel(id, title));
                    }
                    break;
                case ItemType.PushCenter:
                    await NavigateToInformationView(CreatePushCenterViewModel(categoryId, title));
                    break;
                case ItemType.WebView:
                    await NavigateToInformationView(CreateWebViewModel(title, url));
                    break;
                case ItemType.Empty:
                    break;
                // Mail opens an email composer and pushes no page.
                case ItemType.Mail:
                    ShowEmailPage(subject, receiver);
                    break;
                case ItemType.Events:
                    await NavigateToInformationView(CreateEventsViewModel());
                    break;
                case ItemType.Map:
                    await NavigateToInformationView(CreateLocationsInformationViewModel(title));
                    break;
                case ItemType.CarFinder:
                    await NavigateToInformationView(CreateCarFinderViewModel());
                    break;
                case ItemType.Event:
                    // The event details are fetched before the view model is created, so the push
                    // waits for the service call.
                    var eventInfo = await _eventService.GetEventInfo(id);
                    await NavigateToInformationView(CreateEventViewModel(eventInfo));
                    break;
                case ItemType.Favorites:
                    await NavigateToInformationView(CreateFavoritesViewModel());
                    break;
                case ItemType.QRScanner:
                    var qrService = DependencyService.Get<IQrCodeScanningService>();
                    // A null or empty scan result does nothing. A result containing BranchUrl is
                    // parsed for a $deeplink_path query parameter, which is shown as a post, and
                    // without that parameter the URL is opened outside the app. Other http, https
                    // or app-scheme URLs go to ShowRelativePostByUrl, and anything else shows an
                    // alert.
                    if (qrService.IsCameraAuthorized())
                    {
                        var result = await qrService.ScanAsync();
                        if (!string.IsNullOrEmpty(result))
                        {
                            if (result.Contains(App.Config.BranchUrl))
                            {
                                var uri = new Uri(result);
                                var queryDictionary = ParseQueryString(uri.Query);
                                if (queryDictionary.ContainsKey("$deeplink_path"))
                                {
                                    var deeplinkPath = queryDictionary["$deeplink_path"].ToString();
                                    await ShowRelativePostByUrl(deeplinkPath);
                                }
                                else
                                {
                                    Device.OpenUri(new Uri(result));
                                }
                            }
                            else if (result.Contains("http://") || result.Contains("https://") ||
                                     result.Contains($"{App.Config.DeepLinkScheme}://"))
                            {
                               await ShowRelativePostByUrl(result);
                            }
                            else
                            {
                               await MainPage.DisplayAlert("Keine gültige URL!", string.Empty, "OK");
                            }                          
                        }
                    }
                    else
                    {
                        await MainPage.DisplayAlert("Kein Zugriff auf die Kamera", "Die App hat keinen Zugriff auf die Kamera. Sie können den Zugriff in den Einstellungen erlauben.", "OK");
                    }
                    break;
                // Any type not listed above ends here, for example ChangeUrl, which only
                // OnMenuOpenExecute handles.
                default:
                    await MainPage.DisplayAlert("Not supported content type", "Not supported content type", "OK");
                    break;
            }
        }

        /// <summary>
        /// async void and silently skipped when there is no navigation object, so callers cannot
        /// wait for the pop to finish.
        /// </summary>
        protected async void NavigateBack()
        {
            if (_navigation != null)
            {
                await _navigation.PopAsync();
            }
        }

        /// <summary>
        /// Leaves the title unchanged when there is no category list or the id is not in it.
        /// </summary>
        protected void SetCategoryNameToNavigationTitle(int categoryId)
        {
            if (_categories == null)
            {
                return;
            }
            if (_categories.ItemsDictionary.ContainsKey(categoryId))
            {
                NavigationBar.Title = _categories.ItemsDictionary[categoryId].Title;
            }
        }

        /// <summary>
        /// On Android the mailto URI is built by string concatenation and any exception from
        /// building or opening it is caught and ignored. Other platforms use the
        /// IPlatformSpecificMail service.
        /// </summary>
        private void ShowEmailPage(string subject, string receiver)
        {
            if (Device.OS == TargetPlatform.Android)
            {
                try
                {
                    Device.OpenUri(new Uri("mailto:" + receiver + "?subject=" + subject));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                var _mailService = DependencyService.Get<IPlatformSpecificMail>();
                _mailService.ShowMailPage(receiver, subject);
            }
        }

        /// <summary>
        /// The menu is toggled before navigating. ChangeUrl goes to a dedicated navigation call,
        /// and every other type is dispatched with no category id.
        /// </summary>
        private void OnMenuOpenExecute(Menu menuItem)
        {
            MainPage.ShowHideMenu();
            if (menuItem.Type == ItemType.ChangeUrl)
            {
                _navigation.GoToChangeUrl();
            }
            else
            {
                NavigateToInformationViewByItemType(menuItem.Type, menuItem.ItemId, null,
                    menuItem.Title, menuItem.Url, menuItem.Subject, menuItem.Receiver);
            }
        }

        /// <summary>
        /// Clears the transition flag that NavigateToInformationView sets. Overrides must call the
        /// base method, or all later navigations from this view model are ignored.
        /// </summary>
        internal virtual void OnViewPushed()
        {
            _inTransition = false;
        }

        internal virtual void OnViewPopped() {}
        #endregion

        #region ViewModels
        /// <summary>
        /// Each factory passes this view model's Settings, _categories, MainPage and _navigation,
        /// so every child page shares the same state and navigation stack.
        /// </summary>
        protected ArticleInformationAsyncViewModel CreateArticleViewModel(
            int articleId, int? categoryId, string title)
        {
            return new ArticleInformationAsyncViewModel(articleId, categoryId, title,
                Settings, _categories, MainPage, _navigation);
        }

        /// <summary>
        /// Used by ShowRelativePostByUrl, where the article is identified by URL instead of by id.
        /// </summary>
        protected ArticleInformationAsyncViewModel CreateArticleViewModel(string relativePostUrl)
        {
            return new ArticleInformationAsyncViewModel(relativePostUrl, Settings,
                _categories, MainPage, _navigation);
        }

        /// <summary>
        /// Used when Categories is null, so the tiles view model also receives the item type.
        /// </summary>
        protected TilesInformationViewModel CreateCategoryViewModel(ItemType type, 
            int categoryId, string title = null)
        {
            return new TilesInformationViewModel(type, categoryId, title,
                Settings, _categories, MainPage, _navigation);
        }

        protected TilesInformationViewModel CreateCategoryViewModel(
            int categoryId, string title = null)
        {
            return new TilesInformationViewModel(categoryId, title,
                Settings, _categories, MainPage, _navigation);
        }

        protected MapInformationViewModel CreateMapViewModel(
            LocationInfo locationInfo, int? categoryId, string title)
        {
            return new MapInformationViewModel(locationInfo,
                categoryId, title, Settings, _categories, MainPage, _navigation);
        }

        protected BrowseInformationViewModel CreateBrowseViewModel(int? categoryId, string title)
        {
            return new BrowseInformationViewModel(categoryId, title,
                Settings, _categories, MainPage, _navigation);
        }

        protected FavoritesAndPushHistoryInformationViewModel CreateFavoritesViewModel()
        {
            return new FavoritesAndPushHistoryInformationViewModel(
                Settings, _categories, MainPage, _navigation);
        }

        protected PushCenterInformationViewModel CreatePushCenterViewModel(
            int? categoryId, string title)
        {
            return new PushCenterInformationViewModel(categoryId, title,
                Settings, _categories, MainPage, _navigation);
        }

        protected InAppWebInformationViewModel CreateWebViewModel(string title, string url)
        {
            // The clipboard service is resolved again on every call.
            var clipBoardService = DependencyService.Get<IClipboardService>();
            return new InAppWebInformationViewModel(title, url, clipBoardService,
                Settings, _categories, MainPage, _navigation);
        }

        protected CommentsViewModel CreateCommentsViewModel(int articleId, Comments comments)
        {
            // Comments get only the navigation and MainPage, not Settings or categories.
            return new CommentsViewModel(comments, articleId, _navigation, MainPage);
        }

        protected EventsInformationViewModel CreateEventsViewModel()
        {
            return new EventsInformationViewModel(Settings, 
                _categories, MainPage, _navigation);
        }

        protected EventInformationViewModel CreateEventViewModel(EventInfo eventInfo)
        {
            return new EventInformationViewModel(eventInfo, Settings, 
                _categories, MainPage, _navigation);
        }

        protected LocationsInformationViewModel
            CreateLocationsInformationViewModel(string title)
        {
            return new LocationsInformationViewModel(title, Settings,
                _categories, MainPage, _navigation);
        }

        protected FacebookItemInformationViewModel
            CreateFacebookItemInformationViewModel(FacebookItem item)
        {
            return new FacebookItemInformationViewModel(item, Settings,
                _categories, MainPage, _navigation);
        }

        protected CarFinderViewModel CreateCarFinderViewModel()
        {
            return new CarFinderViewModel(Settings, _categories, MainPage, _navigation);
        }
        #endregion

        public async Task ShowRelativePostByUrl(string relativeURL)
        {
            if (relativeURL.StartsWith($"{App.Config.DeepLinkScheme}://http"))
            {
                relativeURL = Regex.Replace(relativeURL, $"^{App.Config.DeepLinkScheme}://", string.Empty);
            }

            if (relativeURL.StartsWith(App.Config.DeepLinkScheme))
            {
                relativeURL = Regex.Replace(relativeURL, $"^{App.Config.DeepLinkScheme}", $"http");
            }
                
            var article = await _articleService.GetArticleInfo(relativeURL, true);
            // A null article or a zero error code falls through to the article view. A non-zero
            // error code opens the in-app web view instead, using the "url" query parameter when
            // present and the whole URL otherwise.
            if (article != null && article.Error != null && article.Error.Code != 0)
            {
                var queryDictionary = ParseQueryString(relativeURL);
                if (queryDictionary.ContainsKey("url"))
                {
                    relativeURL = queryDictionary["url"];
                }
                var inAppViewModel = CreateWebViewModel(string.Empty, relativeURL);
                await NavigateToInformationView(inAppViewModel);
                return;
            }
            var articleViewModel = CreateArticleViewModel(relativeURL);
            // Same two-step load as the Article case in NavigateToInformationViewByItemType: the
            // first load's result chooses between a second load and a refresh after the push.
            bool isFavotireArticle = await articleViewModel.LoadData(false, true);
            await NavigateToInformationView(articleViewModel);
            if (!isFavotireArticle)
            {
                await articleViewModel.LoadData(false, false);
            }
            else
            {
                articleViewModel.RefreshCommand.Execute(null);
            }
        }

        /// <summary>
        /// Takes the text after the first '?', or the whole string when there is none, because
        /// IndexOf returns -1 and adding 1 gives 0. Only parts with exactly one '=' are kept, and
        /// both sides are unescaped. "x?a=1&amp;b=c%20d&amp;e" gives a=1 and b="c d", while "e" is
        /// dropped. A key that appears twice makes ToDictionary throw.
        /// </summary>
        public Dictionary<string, string> ParseQueryString(string uri)
        {
            var query = uri.Substring(uri.IndexOf('?') + 1);
            var parameters = query.Split('&');
            return parameters.Select(o => o.Split('=')).
                Where(items => items.Count() == 2).
                ToDictionary(pair => Uri.UnescapeDataString(pair[0]), 
                    pair => Uri.UnescapeDataString(pair[1]));
        }
    }
}
