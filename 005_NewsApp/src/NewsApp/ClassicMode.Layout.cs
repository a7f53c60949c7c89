/*
 * Builds the page in code: header buttons, logo and four category buttons, then a tab strip and
 * swipeable carousel that share TabVms and a two-way CurrentTabVm binding, so moving either one
 * moves the other. A busy spinner sits over the carousel.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using System.Net.Http;
using NewsApp.ViewModels;
using System.Linq;
namespace NewsApp
{
    public partial class ClassicMode : ContentPage
    {
        private ImageButton BackButton;
        private ImageButton ShareIcon;
        private CollectionView CustomTabsView;
        private ActivityIndicator pbar1;

        /// <summary>
        /// Keeps the tab of the shown page in view in the tab strip.
        /// </summary>
        private void CarouselView_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            if (e.CurrentItem != null)
                CustomTabsView.ScrollTo(e.CurrentItem, position: ScrollToPosition.MakeVisible, animate: true);
        }

        /// <summary>
        /// The styles that StaticStyle looks up are not in the page's new dictionary, so they
        /// resolve from application resources or come back null.
        /// </summary>
        private void InitializeComponent()
        {
            Style StaticStyle(string key)
            {
                object value;
                if (Resources != null && Resources.TryGetValue(key, out value))
                    return (Style)value;
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                    return (Style)value;
                return null;
            }

            Label TitleLabel(string path)
            {
                var label = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 12,
                    HorizontalOptions = LayoutOptions.Center,
                    Style = StaticStyle("HeaderFontMedium"),
                    TextColor = Color.Black
                };
                label.SetBinding(Label.TextProperty, path);
                return label;
            }

            StackLayout CategoryColumn(string icon, EventHandler clicked, string titlePath1, string titlePath2)
            {
                var button = new ImageButton
                {
                    Padding = new Thickness(10),
                    Source = icon,
                    Style = StaticStyle("ButtonStyle")
                };
                button.Clicked += clicked;
                return new StackLayout
                {
                    Spacing = 0,
                    Orientation = StackOrientation.Vertical,
                    Children = { button, TitleLabel(titlePath1), TitleLabel(titlePath2) }
                };
            }

            var resources = new ResourceDictionary();

            var personTemplate = CreateArticleTemplate();
            resources.Add("personTemplate", personTemplate);

            var counterTemplate = new DataTemplate(CreateAdBannerCell);
            resources.Add("counterTemplate", counterTemplate);

            resources.Add("personDataTemplateSelector", new NewsTemplate
            {
                CounterTemplate = counterTemplate,
                PersonTemplate = personTemplate
            });

            NavigationPage.SetHasNavigationBar(this, false);
            Resources = resources;

            var mainGrid = new Grid
            {
                BackgroundColor = Color.White,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition(),
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            BackButton = new ImageButton
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(20, 20, 0, 20),
                Padding = new Thickness(10),
                HeightRequest = 48,
                WidthRequest = 48,
                HorizontalOptions = LayoutOptions.Start,
                Style = StaticStyle("ButtonStyle"),
                Source = "rec.png"
            };
            BackButton.Clicked += Back_Clicked;
            mainGrid.Children.Add(BackButton);

            ShareIcon = new ImageButton
            {
                Padding = new Thickness(10),
                Margin = new Thickness(0, 20, 20, 20),
                HeightRequest = 48,
                WidthRequest = 48,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                Source = "jk12.png",
                Style = StaticStyle("ButtonStyle")
            };
            ShareIcon.Clicked += BasketIcon_Clicked;
            mainGrid.Children.Add(ShareIcon);

            mainGrid.Children.Add(new Image
            {
                Source = "Header1.png",
                HeightRequest = 50,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 120,
                HorizontalOptions = LayoutOptions.Center
            });

            var categories = new StackLayout
            {
                Spacing = 50,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Children =
                {
                    CategoryColumn("fac.png", Facts_Clicked, "Title1A", "Title2A"),
                    CategoryColumn("lif.png", Life_Clicked, "Title1B", "Title2B"),
                    CategoryColumn("jk10.png", Story_Clicked, "Title1C", "Title2C"),
                    CategoryColumn("jk11.png", Puzzle_Clicked, "Title1D", "Title2D")
                }
            };
            Grid.SetRow(categories, 1);
            mainGrid.Children.Add(categories);

            var tabsGrid = new Grid
            {
                HeightRequest = 60,
                Margin = new Thickness(0, 20, 0, 20)
            };
            Grid.SetRow(tabsGrid, 2);

            tabsGrid.Children.Add(new ContentView
            {
                HeightRequest = 1,
                BackgroundColor = Color.LightGray,
                WidthRequest = 600,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(20, 0, 20, 0)
            });

            CustomTabsView = new CollectionView
            {
                Margin = new Thickness(20, 0, 20, 0),
                HeightRequest = 50,
                VerticalOptions = LayoutOptions.Center,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems,
                ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepItemsInView,
                SelectionMode = SelectionMode.Single,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
            };
            CustomTabsView.SetBinding(ItemsView.ItemsSourceProperty, "TabVms");
            CustomTabsView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("CurrentTabVm", BindingMode.TwoWay));
            CustomTabsView.ItemTemplate = new DataTemplate(CreateTabItem);
            tabsGrid.Children.Add(CustomTabsView);
            mainGrid.Children.Add(tabsGrid);

            var pagesView = new CarouselView
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                IsScrollAnimated = true,
                IsSwipeEnabled = true,
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            Grid.SetRow(pagesView, 3);
            pagesView.SetBinding(CarouselView.CurrentItemProperty, new Binding("CurrentTabVm", BindingMode.TwoWay));
            pagesView.CurrentItemChanged += CarouselView_CurrentItemChanged;
            pagesView.SetBinding(ItemsView.ItemsSourceProperty, "TabVms");
            pagesView.ItemTemplate = new DataTemplate(CreateNewsList);
            mainGrid.Children.Add(pagesView);

            pbar1 = new ActivityIndicator
            {
                Color = Color.Black,
                HeightRequest = 80,
                WidthRequest = 80,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(pbar1, 3);
            pbar1.SetBinding(VisualElement.IsVisibleProperty, "IsBusy");
            pbar1.SetBinding(ActivityIndicator.IsRunningProperty, "IsBusy");
            mainGrid.Children.Add(pbar1);

            Content = mainGrid;
        }
    }
}
