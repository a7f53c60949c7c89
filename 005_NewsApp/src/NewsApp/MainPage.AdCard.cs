/*
 * Builds the advertisement card for the page. The card is a white grid that holds a centered
 * vertical stack of an image, a label, a FullAdBanner, a label and an image. A small bold
 * "Advertisement" caption sits over the stack at the bottom. The labels get their styles through
 * FindStyle, which prefers the page's own resource dictionary over the application's.
 */
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Syndication;
using Xamarin.Essentials;
using Xamarin.Forms;

#pragma warning disable CS4014

namespace NewsApp
{
    public partial class MainPage : ContentPage
    {

        private View CreateAdvertisementView()
        {
            // Both children go into the grid's single default cell, so the stack and the caption
            // added later overlap instead of stacking.
            var grid = new Grid
            {
                BackgroundColor = Color.White
            };

            var stack = new StackLayout
            {
                WidthRequest = 450d,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 30d
            };

            stack.Children.Add(new Image
            {
                HeightRequest = 100d,
                WidthRequest = 300d,
                HorizontalOptions = LayoutOptions.Start,
                Source = "left",
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(20d, 0d, 0d, 0d)
            });

            // The -50 top margin pulls this label up into the image above it: against the stack's
            // 30 spacing, its top ends up 20 units inside that 100-high image.
            stack.Children.Add(new Label
            {
                Style = FindStyle("HeaderFontLight"),
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(120d, -50d, 0d, 0d),
                Text = "Swipe Left"
            });

            stack.Children.Add(new FullAdBanner
            {
                WidthRequest = 300d,
                HeightRequest = 250d
            });

            // Mirrors the first label: the -50 bottom margin pulls the next image up by 50, which
            // outweighs the 30 spacing by 20.
            stack.Children.Add(new Label
            {
                Style = FindStyle("HeaderFontLight"),
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0d, 0d, 120d, -50d),
                Text = "Swipe Right"
            });

            stack.Children.Add(new Image
            {
                HeightRequest = 100d,
                WidthRequest = 300d,
                Source = "right",
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0d, 0d, 20d, 0d)
            });

            grid.Children.Add(stack);

            grid.Children.Add(new Label
            {
                Text = "Advertisement",
                FontSize = 10d,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0d, 0d, 0d, 10d)
            });

            return grid;
        }

        private Style FindStyle(string key)
        {
            // The page's own Resources are checked first, so a page-level style wins over an
            // application-wide one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                // The cast throws InvalidCastException if the key holds a value that is not a
                // Style.
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }
    }
}
