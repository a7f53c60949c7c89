using Xunit;

namespace Syrovex.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MauiControlsLoad() => Assert.NotNull(typeof(Microsoft.Maui.Controls.Application));
    }
}
