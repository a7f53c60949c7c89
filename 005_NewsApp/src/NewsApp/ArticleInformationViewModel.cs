/*
 * Shows a single article and keeps its screen state in bindable properties. The constructor sets
 * up the navigation bar and starts an ArticleRequest without awaiting it; the first load goes
 * through LoadFromCacheAndNetwork, and a refresh goes through LoadFromNetwork only.
 * OnArticleLoaded fills the title and date, reports the screen, and then LoadMoreData fetches the
 * HTML body, the map and the feature image. The spinner stops only once both _dataLoaded and
 * _contentLoaded are set, and the view sets _contentLoaded through ContentLoadedCommand. Related
 * posts and comments come separately from LoadBottomContent, which flags limit to one run per
 * load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NewsApp.Client.Shared;
using NewsApp.Navigation;
using NewsApp.Views;
using Xamarin.Forms;

namespace NewsApp
{
    public class ArticleInformationViewModel : InformationViewModel
    {
        /// <summary>
        /// Id used for every API call, each refresh and the app index path, whatever the loaded
        /// article reports.
        /// </summary>
        private readonly int _articleId;
        /// <summary>
        /// When set, this takes priority over the article's own category for the title and for
        /// GetCurrentCategoryId.
        /// </summary>
        private int? _categoryId;
        private Article _article;
        private string _content;
        private CommentsViewModel _comments;
        private string _title;

        private string _image;
        private string _date;
        private MapViewModel _map;
        private string _shareLink;

        /// <summary>
        /// Together with _dataLoaded, this forms the two-part gate checked by UpdateLoading.
        /// </summary>
        private bool _contentLoaded;
        private bool _dataLoaded;
        private bool _isLoading;
        private bool _isContentVisible;
        private bool _isMapVisible;
        private bool _isCommentsVisible;
        private TilesViewModel _relatedPosts;
        /// <summary>
        /// These two flags keep LoadBottomContent from running twice at once or again after it has
        /// finished; a refresh clears them.
        /// </summary>
        private bool _bottomContentIsLoading;
        private bool _bottomContentLoaded;
        private bool _isRelatedPostsVisible;

        private bool _isPlay;

        public ArticleInformationViewModel(int articleId, int? categoryId, string title, Settings settings,
            Categories categories, InformationPage mainPage, ApplicationNavigation navigation) : base(settings, categories, mainPage, navigation)
        {
            _articleId = articleId;
            _categoryId = categoryId;

            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;

            // The icon shows the bookmark state at construction time, and the right button handler
            // flips it on each tap.
            var isInBookmarks = App.Storage.Favorites.IsArticleInBookmarks(articleId);
            NavigationBar.RightButton.Image = isInBookmarks
                ? Resources.EmbededImages.FavoriteActiveButtonMask
                : Resources.EmbededImages.FavoritePassiveButtonMask;

            // A category name replaces the passed title only when a category list exists and the
            // id is set and is neither -100 nor 0.
            if (categoryId.HasValue && _categories != null && categoryId.Value != -100 && categoryId.Value != 0)
            {
                SetCategoryNameToNavigationTitle(categoryId.Value);
            } else
            {
                NavigationBar.Title = title;
            }
            NavigationBar.ShowTitle();

            ContentLoadedCommand = new DelegateCommand(ContentLoadedCommandExecute);
            LoadUrlCommand = new DelegateCommand<string>(LoadUrlCommandExecute);

            // This call is not awaited, so the constructor returns while the request is in flight;
            // results arrive through OnArticleLoaded or OnArticleLoadFailure.
            LoadData(_articleId, false);
        }

        public bool IsPlay
        {
            get { return _isPlay; }
            set { Set(ref _isPlay, value); }
        }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return true; }
        }

        public string Content
        {
            get { return _content; }
            set { Set(ref _content, value); }
        }

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public string FeatureImage
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        public string Date
        {
            get { return _date; }
            set { Set(ref _date, value); }
        }

        public CommentsViewModel Comments
        {
            get { return _comments; }
            set { Set(ref _comments, value); }
        }

        public string ShareLink
        {
            get { return _shareLink; }
            set { Set(ref _shareLink, value); }
        }

        public MapViewModel Map
        {
            get { return _map; }
            set { Set(ref _map, value); }
        }

        public TilesViewModel RelatedPosts
        {
            get { return _relatedPosts; }
            set { Set(ref _relatedPosts, value); }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        public bool IsContentVisible
        {
            get { return _isContentVisible; }
            set { Set(ref _isContentVisible, value); }
        }

        public bool IsMapVisible
        {
            get { return _isMapVisible; }
            set { Set(ref _isMapVisible, value); }
        }

        public bool IsCommentsVisible
        {
            get { return _isCommentsVisible; }
            set { Set(ref _isCommentsVisible, value); }
        }

        public bool BottomContentIsLoading
        {
            get { return _bottomContentIsLoading; }
            set { Set(ref _bottomContentIsLoading, value); }
        }

        public bool IsRelatedPostsVisible
        {
            get { return _isRelatedPostsVisible; }
            set { Set(ref _isRelatedPostsVisible, value); }
        }

        public ICommand ContentLoadedCommand { get; set; }
        public ICommand LoadUrlCommand { get; set; }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override void NavigationBarRightButtonExecute()
        {
            // Taps are ignored until the article has loaded, because bookmarking needs its
            // category, title and date.
            if (_article == null)
            {
                return;
            }

            var isInBookmarks = App.Storage.Favorites.IsArticleInBookmarks(_article.Id);
            if (isInBookmarks)
            {
                App.Storage.Favorites.Remove(_article.Id);
            } else
            {
                App.Storage.Favorites.AddArticle(_article.Id, _article.CategoryId, _article.Title, _article.PostDate);
            }
            // The icon is chosen from the state before the toggle, so an article that was
            // bookmarked now shows the passive icon.
            NavigationBar.RightButton.Image = isInBookmarks
                ? Resources.EmbededImages.FavoritePassiveButtonMask
                : Resources.EmbededImages.FavoriteActiveButtonMask;
        }

        public override Task RefreshCommandExecute()
        {
            return LoadData(_articleId, true);
        }

        /// <summary>
        /// Lookup order is the explicit category id, then the article's category, then -1. For
        /// example, with no category id and an article whose CategoryId is 7, the result is 7;
        /// before the article arrives it is -1.
        /// </summary>
        public override int GetCurrentCategoryId()
        {
            if (_categoryId.HasValue)
            {
                return _categoryId.Value;
            }

            if (_article == null)
            {
                return -1;
            }

            if (_article.CategoryId.HasValue)
            {
                return _article.CategoryId.Value;
            }
            return -1;
        }

        /// <summary>
        /// Because this is async void, callers cannot await it. It returns at once until _article
        /// is set, so calls made before the first load finishes do nothing.
        /// </summary>
        public async void LoadBottomContent()
        {
            if (BottomContentIsLoading || _bottomContentLoaded || _article == null)
            {
                return;
            }
            BottomContentIsLoading = true;

            // With the setting off, no request is made and IsRelatedPostsVisible keeps its current
            // value.
            var isRelatedPostsComseFromServer = App.Storage.AppSettings.ShowRelatedPosts;
            if (isRelatedPostsComseFromServer)
            {
                var relatedPosts = await App.Api.GetRelatedPosts(_articleId);
                if (relatedPosts != null && relatedPosts.Count > 0)
                {
                    IsRelatedPostsVisible = true;

                    RelatedPosts = new TilesViewModel(relatedPosts.Select(r => CreateTileViewModel(r)).ToList());
                    // Choosing a tile opens a new article screen built from the tile's ArticleInfo
                    // id, category and title.
                    RelatedPosts.TileSelected += tvm =>
                    {
                        var content = (ArticleInfo)tvm.Model;
                        NavigateToInformationView(CreateArticleViewModel(content.Id, content.CategoryId, content.Title));
                    };
                } else
                {
                    IsRelatedPostsVisible = false;
                }
            }

            // Comments need both the article's own permission and the app-wide setting. Visibility
            // is assigned even when false, so a refresh can hide them.
            var isCommentsCome = _article.IsCanComment && App.Storage.AppSettings.CommentsEnabled;
            if (isCommentsCome)
            {
                var comments = await App.Api.GetComments(_articleId);
                Comments = CreateCommentsViewModel(_articleId, comments);
            }
            IsCommentsVisible = isCommentsCome;

            // The completion flags are set only after both awaits; until then
            // BottomContentIsLoading blocks any new run.
            _bottomContentLoaded = true;
            BottomContentIsLoading = false;
        }

        private async Task LoadData(int articleId, bool isRefresh)
        {
            IsLoading = true;
            // On refresh the bottom content reloads right away, using the previously loaded
            // _article, because the new one has not arrived yet.
            if (isRefresh)
            {
                _bottomContentLoaded = false;
                BottomContentIsLoading = false;
                LoadBottomContent();
            }
            // The reachability result is ignored here, so the request still goes out when offline.
            App.Reachability.CheckAndWarn();

            var request = new ArticleRequest(articleId, OnArticleLoaded, OnArticleLoadFailure);
            if (isRefresh)
            {
                await App.Api.LoadFromNetwork(request);
            } else
            {
                await App.Api.LoadFromCacheAndNetwork(request);
            }
        }

        private async void OnArticleLoaded(Article article)
        {
            _article = article;

            // After loading, the navigation title is the category name when a category id was
            // given, and the article title otherwise.
            if (_categoryId.HasValue)
            {
                SetCategoryNameToNavigationTitle(_categoryId.Value);
            } else
            {
                NavigationBar.Title = _article.Title;
            }

            Title = _article.Title;
            // This value is shown only until LoadMoreData overwrites Date with
            // DateUtils.FormatDateAndTime.
            Date = _article.PostDate.HasValue ? _article.PostDate.Value.ToString("dd.MM.yyyy - HH:mm") : string.Empty;
            // For example, Id 42 with title "Weather" gives the name "Article_42_Weather".
            var screenName = string.Format("Article_{0}_{1}", article.Id, article.Title);
            DependencyService.Get<IGoogleAnalyticsService>().TrackScreen(screenName);
            // The path "?article=" plus the id must match the one OnViewPopped passes to
            // OnPageDisappear.
            App.AppIndex.OnPageAppear(_article.Title, "?article=" + _articleId, _article.ShareLink);
            await LoadMoreData();
        }

        /// <summary>
        /// A failure counts as finished data and stops the spinner. The alert is shown on the main
        /// thread, and only when an error object is present.
        /// </summary>
        private void OnArticleLoadFailure(Error error)
        {
            _dataLoaded = true;
            IsLoading = false;
			if (error != null)
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					await Application.Current.MainPage.DisplayAlert(Resources.ApplicationLanguage.Tip, "Dieser Beitrag existiert nicht mehr.", "OK");
				});
			}
        }

        private async Task LoadMoreData()
        {
            if (_article.ShowFeatureImageInPost)
            {
                LoadFeatureImage();
            }

            ShareLink = _article.ShareLink;
            Date = DateUtils.FormatDateAndTime(_article.PostDate);

            if (_article.ShowMap)
            {
                Map = new MapViewModel()
                {
                    Location = _article.LocationInfo,
                    ClickCommand = new DelegateCommand(MapClickCommandExecute),
                };
            }

            var content = await App.Api.GetArticleHtmlContent(_article.Id);
            content = content.Replace("src=\"//", "src=\"http://");
            // When the body equals what is already shown, for example a network copy matching the
            // cached one, nothing new is rendered, so the render half of the gate is marked done
            // here.
            if (content.Equals(Content))
            {
                _contentLoaded = true;
            } else
            {
                // Running the replacement again finds nothing to change, because the earlier pass
                // already rewrote every match.
                Content = (content).Replace("src=\"//", "src=\"http://");
            }

            _dataLoaded = true;
            UpdateLoading();
        }

        private void LoadFeatureImage()
        {
            FeatureImage = _article.Image.Url;
        }

        /// <summary>
        /// Only when both halves are done does the spinner stop. _contentLoaded is reset so the
        /// next load waits for a new render, while _dataLoaded stays true.
        /// </summary>
        private void UpdateLoading()
        {
            if (_contentLoaded && _dataLoaded)
            {
                _contentLoaded = false;
                IsLoading = false;
                if (_article != null)
                {
                    IsContentVisible = true;
                    // The map is shown only for articles that request it, matching whether
                    // LoadMoreData built a Map.
                    IsMapVisible = _article.ShowMap;
                }
            }
        }

        /// <summary>
        /// Opens a map screen for the loaded article's location, with the article's category and
        /// title.
        /// </summary>
        private async void MapClickCommandExecute()
        {
            await NavigateToInformationView(CreateMapViewModel(_article.LocationInfo, _article.CategoryId, _article.Title));
        }

        /// <summary>
        /// The view calls this once it has finished rendering the HTML Content.
        /// </summary>
        private void ContentLoadedCommandExecute()
        {
            _contentLoaded = true;
            UpdateLoading();
        }

        private void LoadUrlCommandExecute(string url)
        {
            // A link tap opens the in-app web view only when reachable; otherwise it stops after
            // the warning.
            if (!App.Reachability.CheckAndWarn()) return;
            NavigateToInformationViewByItemType(ItemType.WebView, 0, null, null, url, null, null);
        }

        private TileViewModel CreateTileViewModel(ArticleInfo r)
        {
            var tvm = new TileViewModel()
            {
                Title = r.Title,
                Model = r,
                Text = r.Excerpt,
                Usage = ApplicationSettings.RelatedPostsStyle.ToTileUsage() | TileUsage.RelatedPosts,
                ImageUrl = r.Thumb,
            };
            return tvm;
        }

        internal override void OnViewPopped()
        {
            base.OnViewPopped();
            // This pairs with the OnPageAppear call made in OnArticleLoaded.
            App.AppIndex.OnPageDisappear("?article=" + _articleId);
        }
    }

    /// <summary>
    /// Builds the article query and takes the data, timestamp and error from the response root's
    /// nested Article.
    /// </summary>
    public class ArticleRequest : GenericApiRequest<ArticleRootObject, Article>
    {
        private readonly string _url;

        public ArticleRequest(int articleId, Action<Article> success, Action<Error> failure) : base(success, failure)
        {
            // For id 42 this gives "ynaa=nh_article&nh_id=42&nh_prefix=nh".
            _url = string.Format("ynaa=nh_article&nh_id={0}&nh_prefix=nh", articleId);
        }

        public override string Url => _url;

        protected override Article GetData(ArticleRootObject root)
        {
            return root.Article;
        }

        protected override DateTime? GetTimestamp(ArticleRootObject root)
        {
            // Like GetData and GetError, this reads through root.Article without a null check.
            return root.Article.Timestamp;
        }

        protected override Error GetError(ArticleRootObject root)
        {
            return root.Article.Error;
        }
    }
}
