namespace Syrovex.NewsApp.Interop
{
    /// <summary>
    /// Version and build come back as strings. The identifier keys the configuration file, so
    /// changing it selects a different configuration.
    /// </summary>
    public interface IAppVersion
    {
        /// <summary>
        /// Gets the application version.
        /// </summary>
        string GetAppVersion();
        /// <summary>
        /// Gets the build.
        /// </summary>
        string GetBuild();
        /// <summary>
        /// Gets the app identifier - this is a key for the desired configuration file
        /// </summary>
        string GetAppIdentifier();
    }
}
