// Stand-in for Xam.Plugins.Settings: the settings store interface (Plugin.Settings.Abstractions.ISettings).
namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Key/value settings store.
    /// </summary>
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);

        bool AddOrUpdateValue<T>(string key, T value);
    }
}
