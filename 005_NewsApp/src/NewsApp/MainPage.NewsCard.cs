/*
 * Gives each item in castList a news-card view built entirely in code. OnAppearing installs
 * LoadPersonTemplate as the factory for the list's item template, so the list calls it to build
 * each card. Each card's labels and image bind by property name to the item object. Tapping the
 * details label runs detailsTapped, and all cards share that one handler.
 */
using System.Net.Http;
using System.ComponentModel;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Essentials;
using CodeHollow.FeedReader;
using Newtonsoft.Json;
using SkiaSharp;

namespace NewsApp
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    public partial class MainPage : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            
            // The template is set on every appearance. DataTemplate takes the method as a factory,
            // so each call creates a fresh set of views for a card rather than sharing one view
            // tree.
            this.castList.ItemTemplate = new DataTemplate(LoadPersonTemplate);
        }

        /// <summary>
        /// Builds one news card: picture above, title, text, author, date and the details link.
        /// </summary>
        private View LoadPersonTemplate()
        {
            {
                var headerLabel = new Label
                {
                    FontFamily = "BoldFont",
                    LineHeight = 0.9,
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)Application.Current.Resources["OnboardingHeader"]
                };
                // Binding paths are plain strings matched against the item's property names. A
                // path the item lacks does not throw; the label simply stays empty.
                headerLabel.SetBinding(Label.TextProperty, "title");

                var contentLabel = new Label
                {
                    FontFamily = "SemiBoldFont",
                    FontSize = 16,
                    LineHeight = 1.2,
                    MaxLines = 6,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)Application.Current.Resources["OnboardingContent"]
                };
                contentLabel.SetBinding(Label.TextProperty, "description");

                var authorLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.LightGray,
                    Font = Font.SystemFontOfSize(10, FontAttributes.Bold)
                };
                // Author and date share a horizontal row. Start and End options push the author to
                // the left and the date toward the right.
                authorLabel.SetBinding(Label.TextProperty, "author");

                var publishedLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.End,
                    TextColor = Color.LightGray,
                    Font = Font.SystemFontOfSize(10, FontAttributes.Bold)
                };
                publishedLabel.SetBinding(Label.TextProperty, "publishedAt");

                var detailsLabel = new Label
                {
                    Margin = new Thickness(10, 10, 0, 0),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.DarkGray,
                    FontSize = 24
                };
                // The details label's text comes from the item's textColor property, not from a
                // fixed caption.
                detailsLabel.SetBinding(Label.TextProperty, "textColor");
                var detailsTap = new TapGestureRecognizer();
                // Each card adds the same detailsTapped handler to its own recognizer, so the
                // handler must work out which card was tapped from its sender or binding context.
                detailsTap.Tapped += detailsTapped;
                detailsLabel.GestureRecognizers.Add(detailsTap);

                var articleImage = new Image
                {
                    Aspect = Aspect.AspectFill
                };
                // The source binding to urlToImage lets a URL string load the picture.
                articleImage.SetBinding(Image.SourceProperty, "urlToImage");

                var infoStack = new StackLayout
                {
                    Spacing = 0,
                    Children =
                    {
                        headerLabel,
                        contentLabel,
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Margin = new Thickness(10, 10, 0, 0),
                            Children =
                            {
                                authorLabel,
                                publishedLabel
                            }
                        },
                        detailsLabel
                    }
                };
                // This puts the text block in the lower grid row. The two images get no row, so
                // they both stay in row 0.
                Grid.SetRow(infoStack, 1);

                // Both rows are one star each, so picture and text each take half the card's
                // height.
                return new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition {Height = new GridLength(1, GridUnitType.Star) },

                    },

                    RowSpacing = 0,

                    Children =
                    {
                        
                        new Image
                        {
                            // The loader picture comes before articleImage in the same cell. Later
                            // children draw on top, so the article picture covers it once loaded,
                            // and it stays visible while loading or if no image arrives.
                            Source = "loader.jpg",
                            BackgroundColor = Color.White,
                            Aspect = Aspect.AspectFill

                        },
                        articleImage,
                        infoStack
                    }
                };

            }
        }
    }
}
