/*
 * View model for one article page: it loads the article record (from cache or fresh), its HTML
 * body and then the related posts and comments below it. Two flags, _contentLoaded (set when the
 * view reports the body rendered, or by the data path) and _dataLoaded (set by the data path),
 * must both be true before UpdateLoading hides the spinner and shows the content. Callers first
 * run LoadData(false, true) to try the cache, then refresh or call LoadData(false) for fresh data,
 * as RelatedPostTapAsync does. A login presenter event either continues loading content or
 * navigates back.
 */
using NewsApp.Localization;
using NewsApp.Navigation;
using NewsApp.Resources;
using Plugin.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace NewsApp
{
	public class ArticleInformationAsyncViewModel : InformationViewModel
	{
		private bool _isPlay;
		private string _content;
		private string _title;
		private string _featureImage;
		private string _date;
		private CommentsViewModel _comments;
		private string _shareLink;
		private MapViewModel _map;

		private TilesViewModel _relatedPosts;
		private bool _isLoading;
		private bool _isContentVisible;
		private bool _isMapVisible;
		private bool _isCommentsVisible;
		private bool _isBottomContentIsLoading;
		private bool _isRelatedPostsVisible;
		private bool _contentLoaded;
		private bool _dataLoaded;
		private bool _isBottomContentLoaded;
		private bool _presentPageAfterCategoryLogin;
		/// <summary>
		/// Field initializers run before the constructor body, so these services already exist when
		/// Initialization subscribes to _presenter.
		/// </summary>
		private readonly IArticleService _articleService = DependencyService.Get<IArticleService>();
		private readonly IContentService _articleContentService = DependencyService.Get<IContentService>();
		private readonly ILoginPresenter _presenter = DependencyService.Get<ILoginPresenter>();
		private int _articleId;
		/// <summary>
		/// Read by GetCurrentCategoryId and used to pick the navigation title.
		/// </summary>
		internal int? _categoryId;
		private Article _article;
		/// <summary>
		/// Set only by the URL constructor; while _article is null, lookups go by this URL instead
		/// of _articleId.
		/// </summary>
		private string _relatedUrl;
		private readonly ApplicationNavigation _navigation;

		/// <summary>
		/// Fields are assigned before Initialization because it reads _articleId for the bookmark
		/// icon and _categoryId for the title.
		/// </summary>
		public ArticleInformationAsyncViewModel(int articleId, int? categoryId, string title, Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
			: base(settings, categories, mainPage, navigation)
		{
			_articleId = articleId;
			_categoryId = categoryId;
			_title = title;
			Initialization();
		}

		/// <summary>
		/// _articleId stays 0 here until SetNewArticle copies the loaded article's id, so
		/// Initialization checks bookmarks for id 0.
		/// </summary>
		public ArticleInformationAsyncViewModel(string relatedUrl, Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
			: base(settings, categories, mainPage, navigation)
		{
			_relatedUrl = relatedUrl;
			Initialization();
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
			get { return _featureImage; }
			set { Set(ref _featureImage, value); }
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
			get { return _isBottomContentIsLoading; }
			set { Set(ref _isBottomContentIsLoading, value); }
		}

		public bool IsRelatedPostsVisible
		{
			get { return _isRelatedPostsVisible; }
			set { Set(ref _isRelatedPostsVisible, value); }
		}

		public ICommand ContentLoadedCommand { get; set; }

		public ICommand LoadUrlCommand { get; set; }

		/// <summary>
		/// Read by the Android article view. This app's article answer has no author, no image caption
		/// or copyright and no car screen, so these stay empty and the command does nothing.
		/// </summary>
		public string AuthorName { get; set; }

		public string ImageCaption { get; set; }

		public string ImageCopyright { get; set; }

		public ICommand NavigateToSimpleCarViewCommand { get; set; } = new DelegateCommand(() => { });

		/// <summary>
		/// The article's categories (its one category here).
		/// </summary>
		public List<int> CatIdArray
		{
			// Null until an article with a category is loaded.
			get { return _article?.CategoryId != null ? new List<int> { _article.CategoryId.Value } : null; }
		}

		public bool IsTextToSpeechButtonVisible
		{
			get { return IsContentVisible; }
		}

		private void Initialization()
		{
			// Lets the login handler act on the first OnShowPageRequested event only.
			_presentPageAfterCategoryLogin = true;
			IsLoading = true;
			_contentLoaded = false;
			_dataLoaded = false;

			NavigationBar.LeftButton.Image = EmbededImages.BackButtonMask;

			bool isBookmark = App.Storage.Favorites.IsArticleInBookmarks(_articleId);
			NavigationBar.RightButton.Image = isBookmark ? EmbededImages.FavoriteActiveButtonMask : EmbededImages.FavoritePassiveButtonMask;

			// Category ids -100 and 0, like a missing id or missing categories, fall back to the
			// passed title.
			if (_categoryId.HasValue && _categories != null && _categoryId.Value != -100 && _categoryId.Value != 0)
			{
				SetCategoryNameToNavigationTitle(_categoryId.Value);
			}
			else
			{
				NavigationBar.Title = Title;
			}

			NavigationBar.ShowTitle();

			ContentLoadedCommand = new DelegateCommand(ContentLoadedCommandExecute);

			LoadUrlCommand = new Command(async url =>
			{
				await LoadUrlCommandExecute((string)url);
			});

			// true from the presenter sends the user back; false continues with
			// LoadMoreData(false), which fetches the body without the cache and needs _article
			// already set.
			handler = (sender, errorWithoutPassword) =>
			{
				if (_presentPageAfterCategoryLogin)
				{
					_presentPageAfterCategoryLogin = false;
					if (errorWithoutPassword)
					{
						GoBack();
					}
					else
					{
						LoadMoreData();
					}
				}
			};
			_presenter.OnShowPageRequested += handler;
		}

		/// <summary>
		/// Kept in a field so GoBack and the back button can unsubscribe the same delegate.
		/// </summary>
		EventHandler<bool> handler;

		private async void GoBack()
		{
			if (handler != null)
			{
				_presenter.OnShowPageRequested -= handler;
			}
			// Waits 500 ms before navigating back.
			await Task.Delay(500);
			NavigateBack();
		}

		private async void LoadMoreData()
		{
			await LoadMoreData(false);
		}

		/// <summary>
		/// Order: the category passed in, then the loaded article's category, else -1.
		/// </summary>
		public override int GetCurrentCategoryId()
		{
			if (_categoryId != null)
			{
				return _categoryId.Value;
			}

			if (_article == null)
			{
				return -1;
			}

			if (_article.CategoryId != null)
			{
				return _article.CategoryId.Value;
			}

			return -1;
		}

		/// <summary>
		/// Called by the view once it has rendered the body; content stays hidden until
		/// UpdateLoading finds the data flag set too.
		/// </summary>
		private void ContentLoadedCommandExecute()
		{
			_contentLoaded = true;

			// Show content after full loading.
			IsContentVisible = false;

			UpdateLoading();
		}

		/// <summary>
		/// _contentLoaded is reset so the next reveal needs a new signal, while _dataLoaded stays
		/// true; with no article the spinner stops but nothing is shown.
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
					IsMapVisible = _article.ShowMap;
				}
			}
		}

		/// <summary>
		/// Does nothing when offline. A trailing "#" is stripped, e.g. ".../post#" becomes
		/// ".../post"; links under App.Config.Url open as articles, all others in a web view.
		/// </summary>
		private async Task LoadUrlCommandExecute(string url)
		{
			if (App.Reachability.CheckAndWarn())
			{
				if (url.EndsWith("#"))
				{
					url = url.Remove(url.Length - 1);
				}

				if (url.StartsWith(App.Config.Url))
				{
					await ShowRelativePostByUrl(url);
				}
				else
				{
					NavigateToInformationViewByItemType(ItemType.WebView, 0, null, null, url, null, null);
				}
			}
		}

		private async void MapClickCommandExecute()
		{
			await NavigateToInformationView(CreateMapViewModel(_article.LocationInfo, _article.CategoryId, _article.Title));
		}

		internal override void OnViewPopped()
		{
			base.OnViewPopped();
			// Same "?article=" key that SetNewArticle passes to OnPageAppear.
			App.AppIndex.OnPageDisappear("?article=" + _articleId);
		}

		public override void NavigationBarLeftButtonExecute()
		{
			if (handler != null)
			{
				_presenter.OnShowPageRequested -= handler;
			}

			NavigateBack();
		}

		/// <summary>
		/// Toggles the bookmark; the icon is set from the state before the toggle, so a removed
		/// bookmark shows the passive image.
		/// </summary>
		public override void NavigationBarRightButtonExecute()
		{
			if (_article == null)
			{
				return;
			}

			bool isBookmark = App.Storage.Favorites.IsArticleInBookmarks(_article.Id);
			if (isBookmark)
			{
				App.Storage.Favorites.Remove(_article.Id);
			}
			else
			{
				App.Storage.Favorites.AddArticle(_article.Id, _article.CategoryId, _article.Title, _article.PostDate);
			}

			NavigationBar.RightButton.Image = isBookmark ? EmbededImages.FavoritePassiveButtonMask : EmbededImages.FavoriteActiveButtonMask;
		}

		public override async Task RefreshCommandExecute()
		{
			await LoadData(true);
		}

		#region mqueue
		/// <summary>
		/// Refresh fetches fresh data and bottom content; a first call reads only the cache and
		/// returns whether it held the article; any other call fetches fresh data. All but the
		/// first-call path return true.
		/// </summary>
		public async Task<bool> LoadData(bool isRefresh, bool isFirstCall = false)
		{
			IsLoading = true;

			bool cachedContentLoaded;

			if (isRefresh)
			{
				await UpdateArticleIfNeed();
				await LoadBottomContent();
			}
			else
			{
				if (isFirstCall)
				{
					cachedContentLoaded = await LoadArticle();
					return cachedContentLoaded;
				}
				else
				{
					await UpdateArticleIfNeed();
				}
			}
			return true;
		}

		private async Task<bool> LoadArticle()
		{
			bool cachedContentLoaded = false;
			var cachedArticle = await LoadArticleObject(true);
			if (cachedArticle != null)
			{
				cachedContentLoaded = true;
				await SetNewArticle(cachedArticle, true);
			}
			return cachedContentLoaded;
		}

		/// <summary>
		/// Each loaded article passes through here; it replaces _articleId, updates title, date and
		/// analytics, then loads the body.
		/// </summary>
		private async Task SetNewArticle(Article newArticle, bool fromCache)
		{
			_article = newArticle;
			_articleId = _article.Id;

			// Unlike Initialization, ids -100 and 0 are not excluded here.
			if (_categoryId != null && _categories != null)
			{
				SetCategoryNameToNavigationTitle(_categoryId.Value);
			}
			else
			{
				NavigationBar.Title = _article.Title;
			}

			Title = _article.Title;
			// Overwritten shortly after by DateUtils.FormatDateAndTime in LoadMoreData.
			Date = _article.PostDate != null ? _article.PostDate.Value.ToString("dd.MM.yyyy - HH:mm") : string.Empty;

			string analyticsPath = string.Empty;

			if (App.Config.IsPreviewApp)
			{
				analyticsPath = _article.ShareLink;
			}
			else
			{
				Uri url = new Uri(_article.ShareLink);
				string path = url.PathAndQuery;
				analyticsPath = path;
			}

			DependencyService.Get<IGoogleAnalyticsService>().TrackScreen(analyticsPath);
			App.AppIndex.OnPageAppear(_article.Title, "?article=" + _articleId, _article.ShareLink);

			await LoadMoreData(fromCache);
		}

		private Task<Article> LoadArticleObject(bool fromCache)
		{
			if (fromCache)
			{
				return TaskForCachedArticle();
			}
			return TaskForNewArticle();
		}

		/// <summary>
		/// Lookup order: an already loaded article's id, then the related URL, then the constructor
		/// id.
		/// </summary>
		private Task<Article> TaskForCachedArticle()
		{
			if (_article != null)
			{
				return _articleService.GetArticleInfo(_article.Id, true, 0, true);
			}

			if (_relatedUrl != null)
			{
				return _articleService.GetArticleInfo(_relatedUrl, true);
			}

			return _articleService.GetArticleInfo(_articleId, true, 0, false);
		}

		/// <summary>
		/// Passes the loaded article's TimestampInternal; UpdateArticleIfNeed treats a response
		/// whose Changes is 0 as nothing new.
		/// </summary>
		private Task<Article> TaskForNewArticle()
		{

			if (_article != null)
			{
				return _articleService.GetArticleInfo(_article.Id, false, _article.TimestampInternal.Value, true);
			}

			if (_relatedUrl != null)
			{
				return _articleService.GetArticleInfo(_relatedUrl, false);
			}

			return _articleService.GetArticleInfo(_articleId, false, 0, true);
		}

		/// <summary>
		/// Requires _article to be set.
		/// </summary>
		private async Task LoadMoreData(bool fromCache)
		{
			if (_article.ShowFeatureImageInPost)
			{
				LoadFeatureImage();
			}

			ShareLink = _article.ShareLink;
			Date = DateUtils.FormatDateAndTime(_article.PostDate);

			if (_article.ShowMap)
			{
				Map = new MapViewModel
				{
					Location = _article.LocationInfo,
					ClickCommand = new DelegateCommand(MapClickCommandExecute)
				};
			}

			string passwordForCategory = string.Empty;

			// Stored category login password first, then App.categoryLoginPassword, else an empty
			// string.
			if (!string.IsNullOrEmpty(App.Storage.CategoryLogin.Password))
			{
				passwordForCategory = App.Storage.CategoryLogin.Password;
			}
			else if (!string.IsNullOrEmpty(App.categoryLoginPassword))
			{
				passwordForCategory = App.categoryLoginPassword;
			}

			var contentResponse = await _articleContentService.GetArticleContent(_article.Id, fromCache, passwordForCategory);

			string newContent = contentResponse;
			newContent = newContent.Replace("src=\"//", "src=\"http://");

			newContent = Api.FilterResponse(newContent, _article.Id);

			// Empty filtered content leaves both flags unchanged, so the spinner keeps showing.
			if (!string.IsNullOrEmpty(newContent))
			{
				// Reassigning only on change avoids reloading an identical body in the view.
				if (newContent.Equals(Content) == false)
				{
					Content = newContent.Replace("src=\"//", "src=\"http://");
				}

				_contentLoaded = true;
				_dataLoaded = true;
				UpdateLoading();
			}
		}

		private void LoadFeatureImage()
		{
			FeatureImage = _article.Image.Url;
		}

		/// <summary>
		/// Runs at most once per view model: skipped before an article is loaded, while a load is
		/// running, and after one has finished.
		/// </summary>
		public async Task LoadBottomContent()
		{
			if (_article == null || BottomContentIsLoading || _isBottomContentLoaded == true)
			{
				return;
			}
			BottomContentIsLoading = true;

			var showRelatedPosts = App.Storage.AppSettings.ShowRelatedPosts;
			if (showRelatedPosts)
			{
				// Related posts are looked up by _articleId, which is set once the article loads.
				var posts = await App.Api.GetRelatedPosts(_articleId);
				if (posts != null && posts.Count > 0)
				{
					IsRelatedPostsVisible = true;
					RelatedPosts = new TilesViewModel(posts.Select(a => CreateTileViewModel(a)).ToList());
					RelatedPosts.TileSelected += RelatedPostTapAsync;
				}
				else
				{
					IsRelatedPostsVisible = false;
				}
			}

			// IsCommentsVisible follows this flag even when GetComments returns null and Comments
			// stays unset.
			bool showComments = _article.IsCanComment && App.Storage.AppSettings.CommentsEnabled;

			if (showComments)
			{
				var comments = await App.Api.GetComments(_articleId);
				if (comments != null)
				{
					Comments = CreateCommentsViewModel(_articleId, comments);
				}
			}

			IsCommentsVisible = showComments;

			_isBottomContentLoaded = true;
			BottomContentIsLoading = false;
		}

		#region MBlock
		/// <summary>
		/// Usage combines the configured related-posts style with the RelatedPosts flag.
		/// </summary>
		private TileViewModel CreateTileViewModel(ArticleInfo r)
		{
			var res = new TileViewModel
			{
				Title = r.Title,
				Model = r,
				Text = r.Excerpt,
				Usage = ApplicationSettings.RelatedPostsStyle.ToTileUsage() | TileUsage.RelatedPosts,
				ImageUrl = r.Thumb
			};
			return res;
		}
		#endregion

		/// <summary>
		/// When the fetch returns nothing and the device is offline, the page is marked loaded so
		/// the spinner stops over whatever is shown; when online, the flags stay as they are.
		/// </summary>
		private async Task UpdateArticleIfNeed()
		{
			var response = await LoadArticleObject(false);
			if (response != null)
			{
				if (response.Changes == 0)
				{
					_contentLoaded = true;
					_dataLoaded = true;
					UpdateLoading();
				}
				else
				{
					await SetNewArticle(response, false);
				}
			}
			else
			{
				if (!App.Reachability.CheckAndWarn())
				{
					_contentLoaded = true;
					_dataLoaded = true;
					UpdateLoading();
					return;
				}
			}
		}
		#region MBlock
		/// <summary>
		/// Builds a new page for the tapped post and loads its cached copy before navigating; on a
		/// cache hit it refreshes, otherwise it loads fresh data.
		/// </summary>
		private async void RelatedPostTapAsync(TileViewModel tvm)
		{
			var post = (ArticleInfo)tvm.Model;
			var vm = CreateArticleViewModel(post.Id, post.CategoryId, post.Title);
			var result = await vm.LoadData(false, true);
			await NavigateToInformationView(vm);
			if (result == true)
			{
				vm.RefreshCommand.Execute(null);
			}
			else
			{
				await vm.LoadData(false);
			}
		}
		#endregion
		#endregion
	}
}
