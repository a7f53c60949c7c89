/*
 * Shows a screen of tiles, one for each category whose parent is the given category, or for each
 * top-level category when none is given. Choosing a tile or its dog-ear leads to the base class's
 * navigation. The back button returns, the right button opens favorites, and the menu and
 * landscape are turned off.
 */
using System.Collections.Generic;
using System.Linq;
using NewsApp.Navigation;

namespace NewsApp
{
    /// <summary>
    /// Browses the blog's categories as tiles: the top-level categories, or the subcategories of
    /// the given category. A tile opens its category, its dog-ear the category's own post.
    /// </summary>
    public class BrowseInformationViewModel : InformationViewModel
    {
        private readonly int? _categoryId;

        public BrowseInformationViewModel(int? categoryId, string title,
            Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            _categoryId = categoryId;
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.FavoriteButtonMask;
            NavigationBar.Title = title;
            NavigationBar.ShowTitle();

            // Top-level categories are the ones with ParentId 0, so a null id browses the root;
            // for example, null gives 0 and lists every category with ParentId 0.
            var parentId = categoryId ?? 0;
            // When categories are missing, the list of tiles is empty rather than an exception.
            // Each tile keeps its Category in Model so the handlers below can cast it back.
            var tiles = (_categories?.ItemsDictionary.Values ?? Enumerable.Empty<Category>())
                .Where(c => c.ParentId == parentId)
                .Select(c => new TileViewModel
                {
                    Title = c.Title,
                    Model = c,
                    ImageUrl = c.Image,
                    Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Hugo | TileUsage.Categories
                })
                .ToList();
            Tiles = new TilesViewModel(tiles);
            // Tile and dog-ear choices come back as events from TilesViewModel, not as commands.
            Tiles.TileSelected += OnTileSelected;
            Tiles.DogEarSelected += OnDogEarSelected;
        }

        public TilesViewModel Tiles { get; private set; }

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
            // -1 stands for "no category" when the screen browses the top level.
            return _categoryId ?? -1;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override async void NavigationBarRightButtonExecute()
        {
            await NavigateToInformationView(CreateFavoritesViewModel());
        }

        private void OnTileSelected(TileViewModel tile)
        {
            var category = (Category)tile.Model;
            // The category's own id serves as both the item id and the category id, so the
            // category's Type decides what kind of screen opens.
            NavigateToInformationViewByItemType(category.Type, category.Id, category.Id, category.Title);
        }

        private void OnDogEarSelected(TileViewModel tile)
        {
            var category = (Category)tile.Model;
            // The dog-ear always opens an article: the category's PostId, shown under the
            // category's id and title.
            NavigateToInformationViewByItemType(ItemType.Article, category.PostId, category.Id, category.Title);
        }
    }
}
