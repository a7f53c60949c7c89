// Stand-in for Microsoft.Maui.Controls.Compatibility: UseMauiCompatibility (renderer bases come with the Android head).
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.Controls.Compatibility.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCompatibility(this MauiAppBuilder builder) => builder;
    }
}
