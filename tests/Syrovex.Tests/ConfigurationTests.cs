/*
 * Checks the configuration the app ships with and the two lookups built on it: whether a URL
 * belongs to the app's own web domains, and whether the layout's topic list enables a topic type.
 */
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Xunit;

namespace Syrovex.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void ShippedConfigurationLoadsAndClassifiesUrls()
        {
            CConfiguration oConfig = new CConfiguration();
            Assert.StartsWith("http://127.0.0.1:", oConfig.Infrastructure.ControllerUrl);
            Assert.Equal(AppMode.Both, oConfig.AppLayout.Mode);

            CInfrastructure oInfrastructure = new CInfrastructure { InternalWebDomains = "example.org; news.test" };
            Assert.True(oInfrastructure.IsInternalUrl("https://www.example.org/a", "https"));
            Assert.True(oInfrastructure.IsInternalUrl("http://news.test/", "http"));
            Assert.True(oInfrastructure.IsInternalUrl("file:///data/page.html", "file"));
            Assert.False(oInfrastructure.IsInternalUrl("https://badexample.org/", "https"));
            Assert.False(oInfrastructure.IsInternalUrl("not a url", "https"));

            // The topic list is comma separated text, and TopicType.None is not supported even
            // when a list is set.
            CAppLayout oLayout = new CAppLayout { Topics = "Section, locality" };
            Assert.True(oLayout.IsTopicSupported(TopicType.SectionLocality));
            Assert.False(oLayout.IsTopicSupported(TopicType.InternetTag));
            Assert.False(oLayout.IsTopicSupported(TopicType.None));
        }
    }
}
