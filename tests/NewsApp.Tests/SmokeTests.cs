using Xunit;

namespace NewsApp.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void AssemblyLoads() => Assert.NotNull(typeof(NewsApp.Constants).Assembly);
    }
}
