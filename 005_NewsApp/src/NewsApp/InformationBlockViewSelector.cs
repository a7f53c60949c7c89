/*
 * Builds the content of an information page from the runtime type of its binding context. Most
 * screen types map to a dedicated view. The events, browse, car finder, push center, favorites and
 * in-app web screens are assembled here from standard controls whose bindings name view model
 * properties. Some of these views follow view model changes by subscribing to PropertyChanged
 * rather than through bindings. The content is rebuilt only when the binding context becomes a
 * different object.
 */
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The content area of an InformationPage: it shows the view that belongs to the type of the
    /// bound screen view model, which the view inherits as its binding context.
    /// </summary>
    public class InformationBlockViewSelector : ContentView
    {
        /// <summary>
        /// The binding context that the current Content was built for.
        /// </summary>
        private object _shownFor;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // When the same object is set again, the existing view and its state are kept instead
            // of building a new one.
            if (ReferenceEquals(_shownFor, BindingContext))
            {
                return;
            }
            _shownFor = BindingContext;
            // A null context, or a type that no check matches, yields null, which empties the
            // content area.
            Content = CreateView(BindingContext);
        }

        private static View CreateView(object viewModel)
        {
            // The checks run in order and the first match wins, so when a listed type derives from
            // another, its place in this chain decides which view it gets.
            if (viewModel is StartScreenInformationViewModel)
                return new StartScreenView();
            if (viewModel is TilesInformationViewModel)
                return new TilesView();
            var events = viewModel as EventsInformationViewModel;
            if (events != null)
                return CreateTileList(events, () => events.Tiles);
            var browse = viewModel as BrowseInformationViewModel;
            if (browse != null)
                return CreateTileList(browse, () => browse.Tiles);
            if (viewModel is SearchInformationViewModel)
                return new SearchTilesView();
            if (viewModel is ArticleInformationAsyncViewModel)
                return new ArticleView();
            if (viewModel is EventInformationViewModel)
                return new EventView();
            if (viewModel is FacebookItemInformationViewModel)
                return new FacebookItemView();
            if (viewModel is LocationsInformationViewModel)
                return new LocationsView();
            if (viewModel is MapInformationViewModel)
                return new MapView();
            if (viewModel is CarFinderViewModel)
            {
                // The map fills the star-sized row and the two buttons sit in an auto-height row
                // beneath it; every binding path resolves against the inherited car finder view
                // model.
                var map = new CarFinderMap();
                map.SetBinding(CarFinderMap.CarLocationProperty, "CarLocation");
                var park = new Button();
                park.SetBinding(Button.CommandProperty, "AddRemoveCarCommand");
                park.SetBinding(Button.TextProperty, "AddCarButtonImage");
                var locate = new Button();
                locate.SetBinding(Button.CommandProperty, "ShowLocationCommand");
                locate.SetBinding(Button.TextProperty, "LocationButtonImage");
                var grid = new Grid { RowDefinitions = { new RowDefinition(), new RowDefinition { Height = GridLength.Auto } } };
                grid.Children.Add(map, 0, 0);
                grid.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { park, locate } }, 0, 1);
                return grid;
            }
            if (viewModel is PushCenterInformationViewModel)
            {
                var list = new PushOptionsListView();
                // Rows come from the view model's Categories, and a change goes to its
                // subscription command.
                list.SetBinding(ListView.ItemsSourceProperty, "Categories");
                list.SetBinding(CategoryListView.CommandProperty, "CategorySubscriptionChangedCommand");
                return list;
            }
            var favorites = viewModel as FavoritesAndPushHistoryInformationViewModel;
            if (favorites != null)
                return CreateFavoritesView(favorites);
            if (viewModel is InAppWebInformationViewModel)
                return CreateWebView((InAppWebInformationViewModel)viewModel);
            return null;
        }

        /// <summary>
        /// The tiles of a screen whose tiles no platform renderer draws (events, categories to browse),
        /// as a plain list: a tap runs the tile's SelectCommand.
        /// </summary>
        private static View CreateTileList(InformationViewModel viewModel, System.Func<TilesViewModel> tiles)
        {
            // Each row is a TextCell that shows a tile's Title, with its Text as the detail.
            var list = new ListView { ItemTemplate = new DataTemplate(typeof(TextCell)) };
            list.ItemTemplate.SetBinding(TextCell.TextProperty, "Title");
            list.ItemTemplate.SetBinding(TextCell.DetailProperty, "Text");
            // A tap runs the tile's SelectCommand with a null parameter; a tile without a command
            // does nothing.
            list.ItemTapped += (s, e) => ((TileViewModel)e.Item).SelectCommand?.Execute(null);
            PropertyChangedEventHandler showTiles = (s, e) =>
            {
                // Null event args mark the first fill; after that, only a change of Tiles rebuilds
                // the items.
                if (e == null || e.PropertyName == "Tiles")
                {
                    // The tiles are grouped, so the groups are flattened into one list; before any
                    // tiles exist the source is null and the list stays empty.
                    list.ItemsSource = tiles()?.Tiles.SelectMany(g => g).ToList();
                }
            };
            viewModel.PropertyChanged += showTiles;
            // Fills the list with any tiles already loaded when the view is built.
            showTiles(viewModel, null);
            return list;
        }

        /// <summary>
        /// Two tabs (bookmarks, notifications) over one list that shows the chosen one.
        /// </summary>
        private static View CreateFavoritesView(FavoritesAndPushHistoryInformationViewModel viewModel)
        {
            var favoritesButton = new Button { Text = NewsApp.Resources.ApplicationLanguage.BookmarksNotifications };
            favoritesButton.SetBinding(Button.CommandProperty, "SelectFavoritesCommand");
            var pushesButton = new Button { Text = "Push" };
            pushesButton.SetBinding(Button.CommandProperty, "SelectPushesCommand");
            var list = new FavoritesNativeListView();
            var empty = new Label { HorizontalOptions = LayoutOptions.Center };
            empty.SetBinding(IsVisibleProperty, "IsNoFavorites");
            PropertyChangedEventHandler showMode = (s, e) =>
            {
                // Any of these three properties can change what the list should show, so each one
                // rebuilds the source.
                if (e == null || e.PropertyName == nameof(viewModel.Mode) || e.PropertyName == nameof(viewModel.Favorites) || e.PropertyName == nameof(viewModel.Pushes))
                {
                    list.ItemsSource = viewModel.Mode == FavoritesAndPushHistoryMode.Favorites
                        ? (System.Collections.IEnumerable)viewModel.Favorites
                        : viewModel.Pushes;
                }
            };
            viewModel.PropertyChanged += showMode;
            showMode(viewModel, null);
            // Row 0 holds the two tab buttons, row 1 the empty-list label across both columns, and
            // row 2 the list filling the rest.
            var grid = new Grid
            {
                RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Auto }, new RowDefinition() },
                ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() },
            };
            grid.Children.Add(favoritesButton, 0, 0);
            grid.Children.Add(pushesButton, 1, 0);
            grid.Children.Add(empty, 0, 1);
            Grid.SetColumnSpan(empty, 2);
            grid.Children.Add(list, 0, 2);
            Grid.SetColumnSpan(list, 2);
            return grid;
        }

        /// <summary>
        /// The in-app browser: the page, and a bar with back, next, reload, copy link and open in
        /// the device's browser.
        /// </summary>
        private static View CreateWebView(InAppWebInformationViewModel viewModel)
        {
            // The page source is taken from Url once, when the view is built.
            var webView = new InAppWebView { Source = new UrlWebViewSource { Url = viewModel.Url } };
            // The property is declared OneWayToSource, so the web view pushes its loading state
            // into the view model.
            webView.SetBinding(InAppWebView.IsLoadingProperty, "IsLoading");
            webView.PropertyChanged += (s, e) =>
            {
                // The page's own title is used only when the screen was opened without one.
                if (e.PropertyName == InAppWebView.TitleProperty.PropertyName && string.IsNullOrEmpty(viewModel.Title))
                {
                    viewModel.Title = webView.Title;
                }
            };
            var back = new Button { Text = "<" };
            // The bar buttons only raise events on the web view; the platform renderer does the
            // navigation.
            back.Clicked += (s, e) => webView.RaiseBack();
            var next = new Button { Text = ">" };
            next.Clicked += (s, e) => webView.RaiseNext();
            var reload = new Button { Text = "\u21bb" };
            reload.Clicked += (s, e) => webView.RaiseRefresh();
            var copy = new Button { Text = "Link" };
            // Copy and open go through the view model's commands, which use its current Url.
            copy.SetBinding(Button.CommandProperty, "CopyUrlCommand");
            var open = new Button { Text = "Browser" };
            open.SetBinding(Button.CommandProperty, "OpenInBrowserCommand");
            var grid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions = { new RowDefinition(), new RowDefinition { Height = GridLength.Auto } },
            };
            grid.Children.Add(webView, 0, 0);
            grid.Children.Add(new StackLayout { Orientation = StackOrientation.Horizontal, Children = { back, next, reload, copy, open } }, 0, 1);
            return grid;
        }
    }
}
