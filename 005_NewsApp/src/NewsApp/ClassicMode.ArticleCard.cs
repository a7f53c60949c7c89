/*
 * Builds the card used to show each news article in a list. CreateArticleTemplate returns a
 * DataTemplate whose factory builds a new view tree for every cell. Each card binds its images and
 * labels by property name to the cell's bound item, and its details label and share icon are wired
 * to the detailsTapped and shareTapped handlers. Title and description styles come from FindStyle,
 * which looks in the page's resources before the application's.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NewsApp.Models;

namespace NewsApp
{
    public partial class ClassicMode : ContentPage
    {
        public IEnumerable<BookmarkModel> bm;
        public IEnumerable<CountModel> count;
        public IEnumerable<ArticleModel> bmlist;
        public IEnumerable<ArticleModel> all;

        private DataTemplate CreateArticleTemplate()
        {
            // The lambda runs once per created cell, so each cell gets its own views and gesture
            // recognizers, and the string bindings below resolve against that cell's
            // BindingContext.
            return new DataTemplate(() =>
            {
                // Star rows split the height 0.7 to 1, so the image row gets 0.7/1.7, about 41%,
                // and the text row about 59%.
                var cardGrid = new Grid
                {
                    RowDefinitions = new RowDefinitionCollection
                    {
                        new RowDefinition { Height = new GridLength(0.7, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    },
                    RowSpacing = 0
                };

                // The placeholder and picture both sit in row 0, column 0; the picture is added
                // later, so it draws on top and covers the loader once its source loads.
                var placeholder = new Image
                {
                    Source = "loader.jpg",
                    BackgroundColor = Color.White,
                    Aspect = Aspect.AspectFill
                };
                cardGrid.Children.Add(placeholder);

                var picture = new Image { Aspect = Aspect.AspectFill };
                picture.SetBinding(Image.SourceProperty, "urlToImage");
                cardGrid.Children.Add(picture);

                var textLayout = new StackLayout { Spacing = 0 };
                // Without this the text stack would default to row 0 and overlap the images.
                Grid.SetRow(textLayout, 1);

                var title = new Label
                {
                    FontFamily = "BoldFont",
                    LineHeight = 0.9,
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                // FindStyle may return null when the key is absent or not a Style, leaving the
                // label with only its inline settings.
                title.Style = FindStyle("OnboardingHeader1");
                title.SetBinding(Label.TextProperty, "title");
                textLayout.Children.Add(title);

                var description = new Label
                {
                    FontFamily = "SemiBoldFont",
                    FontSize = 16,
                    LineHeight = 1.2,
                    MaxLines = 5,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                description.Style = FindStyle("OnboardingContent1");
                description.SetBinding(Label.TextProperty, "description");
                textLayout.Children.Add(description);

                var infoLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(10, 10, 0, 0)
                };

                var author = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.LightGray,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 10
                };
                author.SetBinding(Label.TextProperty, "author");
                infoLayout.Children.Add(author);

                var published = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = Color.LightGray,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 10
                };
                published.SetBinding(Label.TextProperty, "publishedAt");
                infoLayout.Children.Add(published);

                textLayout.Children.Add(infoLayout);

                var details = new Label
                {
                    Margin = new Thickness(10, 10, 0, 0),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.DarkGray,
                    FontSize = 20
                };
                // This label's text is bound to the item's "textColor" property, not to a colour
                // setting.
                details.SetBinding(Label.TextProperty, "textColor");
                var detailsTap = new TapGestureRecognizer();
                detailsTap.Tapped += detailsTapped;
                details.GestureRecognizers.Add(detailsTap);
                textLayout.Children.Add(details);

                cardGrid.Children.Add(textLayout);

                // The share icon shares row 1 with the text stack; End alignment and being added
                // after it place the 25x25 icon over the card's bottom-right corner.
                var share = new Image
                {
                    Source = "jk12.png",
                    HeightRequest = 25,
                    VerticalOptions = LayoutOptions.End,
                    HorizontalOptions = LayoutOptions.End,
                    WidthRequest = 25,
                    Aspect = Aspect.AspectFit
                };
                Grid.SetRow(share, 1);
                var shareTap = new TapGestureRecognizer();
                shareTap.Tapped += shareTapped;
                share.GestureRecognizers.Add(shareTap);
                cardGrid.Children.Add(share);

                var frame = new Frame
                {
                    HasShadow = true,
                    Padding = new Thickness(5),
                    BorderColor = Color.LightGray,
                    Content = cardGrid
                };

                // The 510 height request with a 20 margin fixes each card's size no matter how
                // much text it holds, since the labels truncate at two and five lines.
                var outerGrid = new Grid
                {
                    Margin = new Thickness(20),
                    HeightRequest = 510
                };
                outerGrid.Children.Add(frame);

                return new ViewCell { View = outerGrid };
            });
        }

        /// <summary>
        /// Page resources win over application resources for the same key; a matching key whose
        /// value is not a Style yields null through the as cast rather than an exception.
        /// </summary>
        private Style FindStyle(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
}
}
