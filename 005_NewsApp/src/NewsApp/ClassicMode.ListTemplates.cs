/*
 * Builds part of a news page's visual tree in code rather than XAML: an advert cell, a tab header
 * item and the news list. Each builder returns its view typed as object, so callers must cast it.
 * The tab item and the list get their data through bindings to Title, TitleColor, IsSelected and
 * newsList on whatever binding context they receive. The list's item template is looked up by key,
 * first in the page's resources and then in the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    public partial class ClassicMode : ContentPage
    {
        /// <summary>
        /// Nests a fixed 300 by 250 banner in a padded, shadowed frame inside a 450 by 450 grid
        /// with a 20 unit margin, wrapped in a ViewCell so it can appear as a list row.
        /// </summary>
        private object CreateAdBannerCell()
        {
            var banner = new FullAdBanner
            {
                WidthRequest = 300d,
                HeightRequest = 250d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            var frame = new Frame
            {
                HasShadow = true,
                Padding = new Thickness(5d),
                BorderColor = Color.LightGray,
                Content = banner
            };

            var grid = new Grid
            {
                Margin = new Thickness(20d),
                HeightRequest = 450d,
                WidthRequest = 450d
            };
            grid.Children.Add(frame);

            return new ViewCell { View = grid };
        }

        private object CreateTabItem()
        {
            var grid = new Grid { RowSpacing = 7d };

            // When the grid enters the Selected visual state, its background turns white.
            var selectedState = new VisualState { Name = "Selected" };
            selectedState.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = Color.White
            });
            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(selectedState);
            VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList { commonStates });

            // Row 0 takes all the height the grid has left for the title, and row 1 is a fixed 5
            // unit strip for the indicator bar.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5d) });

            var titleLabel = new Label
            {
                StyleId = "TitleLabel",
                Padding = new Thickness(15d, 0d),
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HeightRequest = 50d,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(titleLabel, 0);
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleLabel.SetBinding(Label.TextColorProperty, "TitleColor");
            grid.Children.Add(titleLabel);

            var activeIndicator = new BoxView
            {
                StyleId = "ActiveIndicator",
                BackgroundColor = Color.Red,
                Margin = new Thickness(0d, 2d, 0d, 0d)
            };
            Grid.SetRow(activeIndicator, 1);
            // The red bar shows only while IsSelected is true; because the binding is two-way, a
            // change to IsVisible is also written back to IsSelected.
            activeIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsSelected", BindingMode.TwoWay);
            grid.Children.Add(activeIndicator);

            return grid;
        }

        private object CreateNewsList()
        {
            var itemsList = new ListView
            {
                StyleId = "ItemsList",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            itemsList.SetBinding(ListView.ItemsSourceProperty, "newsList");
            // If the key is not found, or the resource is not a DataTemplate, the cast gives null
            // and the list has no item template.
            itemsList.ItemTemplate = FindResource("personDataTemplateSelector") as DataTemplate;
            Grid.SetRow(itemsList, 1);

            return itemsList;
        }

        private object FindResource(string key)
        {
            // The page's resources are searched first, so a page entry hides an application entry
            // with the same key; null is returned when neither has the key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            return null;
        }
    }
}
