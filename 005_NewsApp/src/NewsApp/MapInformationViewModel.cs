/*
 * Backs the full map screen. It keeps the location to show and the category the screen was opened
 * from. It also puts a back arrow, a favorites button and the title in the navigation bar, turns
 * off the side menu and allows landscape.
 */
using NewsApp.Navigation;

namespace NewsApp
{
    /// <summary>
    /// Full-screen map with the pin of an article's location.
    /// </summary>
    public class MapInformationViewModel : InformationViewModel
    {
        private readonly int? _categoryId;

        public MapInformationViewModel(LocationInfo locationInfo, int? categoryId, string title,
            Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            LocationInfo = locationInfo;
            _categoryId = categoryId;
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.FavoriteButtonMask;
            NavigationBar.Title = title;
            NavigationBar.ShowTitle();
        }

        public LocationInfo LocationInfo { get; private set; }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return true; }
        }

        public override int GetCurrentCategoryId()
        {
            // -1 stands for a screen opened without a category.
            return _categoryId ?? -1;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        /// <summary>
        /// The right button shows the favorite image and opens the favorites list that the base
        /// class builds on top of this screen.
        /// </summary>
        public override async void NavigationBarRightButtonExecute()
        {
            await NavigateToInformationView(CreateFavoritesViewModel());
        }
    }
}
