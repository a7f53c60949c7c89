/*
 * Searches locally. A refresh downloads the first 100 recent articles, keeps those whose title
 * plus excerpt contain every typed word, and publishes them as a new TilesViewModel; selecting a
 * tile opens its article. The menu and landscape are off, and the left bar button goes back.
 */
using System.Linq;
using NewsApp.Navigation;

namespace NewsApp
{
    /// <summary>
    /// Finds articles by words in their title or excerpt among the blog's recent articles and shows
    /// them as tiles.
    /// </summary>
    public class SearchInformationViewModel : InformationViewModel
    {
        private TilesViewModel _tiles;
        private string _searchText;

        public SearchInformationViewModel(Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.NoButtonMask;
            NavigationBar.ShowTitle();
        }

        public TilesViewModel Tiles
        {
            get { return _tiles; }
            set { Set(ref _tiles, value); }
        }

        public string SearchText
        {
            get { return _searchText; }
            set { Set(ref _searchText, value); }
        }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }

        public override int GetCurrentCategoryId()
        {
            return -1;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override System.Threading.Tasks.Task RefreshCommandExecute()
        {
            // Lower-casing both the query and the article text makes matching case-insensitive.
            // Splitting on spaces with RemoveEmptyEntries turns "  red  car " into ["red","car"],
            // and a null or empty query gives no words.
            var words = (SearchText ?? string.Empty).ToLowerInvariant().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            // Only these first 100 articles are searched; later ones are never matched.
            var request = new RecentArticlesRequest(100, 0, articles =>
            {
                var tiles = articles
                    .Where(a => words.All(w => ((a.Title ?? string.Empty) + " " + (a.Excerpt ?? string.Empty)).ToLowerInvariant().Contains(w)))
                    .Select(a => new TileViewModel
                    {
                        Title = a.Title,
                        Text = a.Excerpt,
                        Model = a,
                        ImageUrl = a.Thumb,
                        Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Categories
                    })
                    .ToList();
                var tilesViewModel = new TilesViewModel(tiles);
                tilesViewModel.TileSelected += tile =>
                {
                    var article = (ArticleInfo)tile.Model;
                    NavigateToInformationViewByItemType(ItemType.Article, article.Id, article.CategoryId, article.Title);
                };
                // Each refresh replaces the previous result with a fresh TilesViewModel.
                Tiles = tilesViewModel;
            });
            // The filtering runs in the success callback handed to the request; no failure
            // callback is given.
            return App.Api.LoadFromNetwork(request);
        }
    }
}
