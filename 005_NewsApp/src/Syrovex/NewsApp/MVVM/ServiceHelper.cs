using System;

namespace Syrovex.NewsApp.MVVM
{
    /// <summary>
    /// Static access to the app's service provider for code that is not built by DI.
    /// </summary>
    public static class ServiceHelper
    {
        public static IServiceProvider Services { get; private set; }

        public static void Initialize(IServiceProvider oServiceProvider) => Services = oServiceProvider;

        public static T GetService<T>() => Services == null ? default : Services.GetService<T>();

        public static object GetService(Type tService) => Services?.GetService(tService);
    }
}
