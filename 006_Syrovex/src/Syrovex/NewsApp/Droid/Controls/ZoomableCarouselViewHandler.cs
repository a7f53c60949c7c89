using Android.Content;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

namespace Syrovex.NewsApp.Platforms.Android.Controls
{
    /// <summary>
    /// The view of MAUI's CarouselView on Android, whose pages (e-paper pages) may be zoomed.
    /// </summary>
    public class ZoomableCarouselViewHandler : ViewRenderer<Microsoft.Maui.Controls.CarouselView, global::Android.Widget.FrameLayout>
    {
        public ZoomableCarouselViewHandler(Context oContext) : base(oContext)
        {
        }

        protected override global::Android.Widget.FrameLayout CreateNativeControl() => new global::Android.Widget.FrameLayout(Context);
    }
}
