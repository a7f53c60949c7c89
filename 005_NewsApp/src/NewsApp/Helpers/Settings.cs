/*
 * Static wrapper that reads and writes one string value in the platform settings store through
 * CrossSettings.
 */
using Plugin.Settings.Abstractions;
using Plugin.Settings;


namespace NewsApp.Helpers
{
    /// <summary>
    /// This is the Settings.
    /// </summary>
    public static class Settings
    {
        static readonly string SettingsDefault = string.Empty;

        #region Setting Constants
        const string SettingsKey = "settings_key";
        #endregion

        /// <summary>
        /// Gets CrossSettings.Current on each access instead of keeping its own copy.
        /// </summary>
        static ISettings AppSettings
        {
            get { return CrossSettings.Current; }
        }

        public static string GeneralSettings
        {
            get {
                // Returns an empty string when nothing has been saved under the key yet.
                return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
            }
            set {
                AppSettings.AddOrUpdateValue (SettingsKey, value);
            }
        }
    }
}
