// Stand-in for SkiaSharp.Views.Forms' SKBitmapImageSource: an ImageSource that holds an SKBitmap (no renderer draws it).
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public sealed class SKBitmapImageSource : ImageSource
    {
        public static readonly BindableProperty BitmapProperty =
            BindableProperty.Create(nameof(Bitmap), typeof(SKBitmap), typeof(SKBitmapImageSource));

        public SKBitmap Bitmap
        {
            get => (SKBitmap)GetValue(BitmapProperty);
            set => SetValue(BitmapProperty, value);
        }

        public static implicit operator SKBitmapImageSource(SKBitmap bitmap)
        {
            return new SKBitmapImageSource { Bitmap = bitmap };
        }

        public static implicit operator SKBitmap(SKBitmapImageSource source)
        {
            return source?.Bitmap;
        }
    }
}
