/*
 * Builds the root page and, in code, a data template for tutorial slides: each slide is a two-row
 * grid with a cached image above a centred description, both bound to a CTutorialPage item. Image
 * sources pass through a converter found by key.
 */
using FFImageLoading.Maui;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Syrovex.NewsApp.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CRootPage : CBasePage<CRootViewModel>
{
    public CRootPage()
    {
        InitializeComponent();
    }

    private DataTemplate CreateTutorialPageTemplate()
    {
        // The factory runs for each item the template realizes, so every slide gets its own grid
        // and controls.
        return new DataTemplate(() =>
        {
            var grid = new Grid { RowSpacing = 20d };
            // Two equal star rows put the image at the bottom of the top half and the label at the
            // top of the bottom half, 20 units apart.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var image = new CachedImage
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End,
                Aspect = Aspect.AspectFit
            };
            Grid.SetRow(image, 0);
            Grid.SetColumn(image, 0);
            // If no converter is found, the binding runs without one.
            image.SetBinding(CachedImage.SourceProperty,
                new Binding(nameof(CTutorialPage.Image), converter: FindConverter("cnvImage")));
            grid.Children.Add(image);

            var description = new Label
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(30d, 0d, 30d, 0d),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            Grid.SetRow(description, 1);
            Grid.SetColumn(description, 0);
            description.SetBinding(Label.TextProperty, new Binding(nameof(CTutorialPage.Description)));
            grid.Children.Add(description);

            return grid;
        });
    }

    private IValueConverter FindConverter(string key)
    {
        object converter = null;
        // Page resources win; the application's are searched only when the page lacks the key.
        if (!Resources.TryGetValue(key, out converter))
            Application.Current?.Resources.TryGetValue(key, out converter);
        // A resource that is not a converter yields null.
        return converter as IValueConverter;
    }
}
