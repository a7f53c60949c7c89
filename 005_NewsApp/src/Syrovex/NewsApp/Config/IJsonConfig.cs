namespace Syrovex.NewsApp.Config
{
    /// <summary>
    /// A section of the app's JSON configuration.
    /// </summary>
    public interface IJsonConfig
    {
    }
}
