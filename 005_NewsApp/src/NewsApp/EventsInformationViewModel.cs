/*
 * Lists the events as tiles sorted by start time. The constructor starts a load from cache and
 * network, while a refresh loads from the network only. Each answer arrives on the main thread and
 * replaces Tiles with a new TilesViewModel. Selecting a tile opens an EventInformationViewModel
 * for its event, and the right button opens the favorites screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NewsApp.Navigation;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The blog's events as tiles, soonest first; a tile opens the event.
    /// </summary>
    public class EventsInformationViewModel : InformationViewModel
    {
        private TilesViewModel _tiles;
        private bool _isTilesReady;

        public EventsInformationViewModel(Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.FavoriteButtonMask;
            // The title comes from the first menu item of type Events; it is null when the menu is
            // missing or has no such item.
            NavigationBar.Title = settings.Menu?.FirstOrDefault(m => m.Type == ItemType.Events)?.Title;
            NavigationBar.ShowTitle();
            LoadData(false);
        }

        public TilesViewModel Tiles
        {
            get { return _tiles; }
            set { Set(ref _tiles, value); }
        }

        public bool IsTilesReady
        {
            get { return _isTilesReady; }
            set { Set(ref _isTilesReady, value); }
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

        public override Task RefreshCommandExecute()
        {
            return LoadData(true);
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
        /// Cached events show first, the server's answer replaces them; an error leaves no tiles.
        /// </summary>
        private Task LoadData(bool isRefresh)
        {
            var request = new EventsRequest(
                events => Device.BeginInvokeOnMainThread(() => ShowEvents(events)),
                error => Device.BeginInvokeOnMainThread(() => ShowEvents(new List<EventInfo>())));
            // With cache and network, ShowEvents can run twice: once for the cached answer and
            // once for a newer network answer.
            return isRefresh ? App.Api.LoadFromNetwork(request) : App.Api.LoadFromCacheAndNetwork(request);
        }

        private void ShowEvents(List<EventInfo> events)
        {
            // Events without a start sort as 0, so they come before every dated event.
            var tiles = events.OrderBy(e => e.Start ?? 0).Select(e => new TileViewModel
            {
                Title = e.Title,
                Text = DateUtils.FormatDateAndTime(DateUtils.ToDateFromUnixTimestamp(e.Start)),
                ImageUrl = e.Image,
                Model = e,
                Usage = ApplicationSettings.AppTheme.ToTileUsage() | TileUsage.Categories
            }).ToList();
            var tilesViewModel = new TilesViewModel(tiles);
            // The tile's Model holds the EventInfo it was built from, cast back here to open that
            // event.
            tilesViewModel.TileSelected += async tile =>
                await NavigateToInformationView(CreateEventViewModel((EventInfo)tile.Model));
            Tiles = tilesViewModel;
            IsTilesReady = true;
        }
    }
}
