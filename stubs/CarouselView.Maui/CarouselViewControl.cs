// Stand-in for CarouselView.Maui: CarouselViewControl and UseMauiCarouselView.
using Microsoft.Maui.Hosting;

namespace CarouselView.Maui
{
    /// <summary>
    /// The carousel as MAUI's own CarouselView (Loop, ItemsSource, EmptyView, ...).
    /// </summary>
    public class CarouselViewControl : Microsoft.Maui.Controls.CarouselView
    {
    }
}

namespace CarouselView
{
    public static class MauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCarouselView(this MauiAppBuilder builder) => builder;
    }
}
