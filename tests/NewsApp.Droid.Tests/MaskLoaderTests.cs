// MaskLoader recolours the head's mask drawables and caches them.
using Xamarin.Forms;
using Xunit;
using Color = Android.Graphics.Color;

namespace NewsApp.Droid.Tests
{
    public class MaskLoaderTests
    {
        [Fact]
        public void Each_colour_of_a_mask_is_its_own_bitmap()
        {
            // Here Forms.Init is called without naming the head assembly.
            Forms.Init(null, null);

            // The same drawable is loaded in two colours; the red bitmap is read after the white
            // one is made, so each colour must yield its own bitmap.
            var red = MaskLoader.Instance.Load("chat_fab.png", Color.Red);
            var white = MaskLoader.Instance.Load("chat_fab.png", Color.White);

            // Masking with 0xFFFFFF compares only the RGB bits and ignores alpha.
            Assert.Equal(Color.Red.ToArgb() & 0xFFFFFF, red.GetPixel(0, 0) & 0xFFFFFF);
            Assert.Equal(Color.White.ToArgb() & 0xFFFFFF, white.GetPixel(0, 0) & 0xFFFFFF);
        }
    }
}
