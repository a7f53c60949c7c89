// Stand-in for Xam.Plugins.Settings: CrossSettings.Current, a settings store that keeps the values for the process.
using System.Collections.Generic;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    /// <summary>
    /// Entry point of the settings store.
    /// </summary>
    public static class CrossSettings
    {
        static readonly ISettings _current = new MemorySettings();

        public static ISettings Current
        {
            get { return _current; }
        }

        sealed class MemorySettings : ISettings
        {
            readonly Dictionary<string, object> _values = new Dictionary<string, object>();

            public T GetValueOrDefault<T>(string key, T defaultValue)
            {
                lock (_values)
                {
                    object value;
                    return _values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
                }
            }

            /// <summary>
            /// Accepts any T, while the plugin supports only simple types such as bool, int, string
            /// and DateTime, and throws on others.
            /// </summary>
            public bool AddOrUpdateValue<T>(string key, T value)
            {
                lock (_values)
                {
                    object old;
                    bool changed = !_values.TryGetValue(key, out old) || !Equals(old, value);
                    _values[key] = value;
                    return changed;
                }
            }
        }
    }
}
