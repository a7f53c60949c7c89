/*
 * Persists the push device token and subscribed category ids through the cross-platform settings
 * plugin, storing the id list as one comma-separated string.
 */
using Plugin.Settings;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Plugin.Settings.Abstractions;

namespace NewsApp
{
    public class PushSettingsStorage
    {
        public PushSettingsStorage()
        {
            // Keys are prefixed with the runtime type's full name, so a subclass reads and writes
            // different keys.
            DeviceTokenKey = GetType().FullName + "DeviceToken";
            SubscribedCategoriesKey = GetType().FullName + "SubscribedCategories";
        }

        public string DeviceToken
        {
            get { return CrossSettings.Current.GetValueOrDefault(DeviceTokenKey, string.Empty); }
            set { CrossSettings.Current.AddOrUpdateValue(DeviceTokenKey, value); }
        }

        public List<int> SubscribedCategories
        {
            // Each read parses a new list, so changing it has no effect until it is assigned back.
            get { return GetSubscribedCategories(); }
            set { SetSubscribedCategories(value); }
        }

        private List<int> GetSubscribedCategories()
        {
            string data = CrossSettings.Current.GetValueOrDefault(SubscribedCategoriesKey, string.Empty);
            if (string.IsNullOrEmpty(data))
            {
                return new List<int>();
            }

            List<int> categories = data
                .Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(int.Parse)
                .ToList();
            return categories;
        }

        private void SetSubscribedCategories(List<int> categories)
        {
            // Null and empty both store an empty string, which the getter turns back into an empty
            // list.
            if (categories == null || categories.Count == 0)
            {
                CrossSettings.Current.AddOrUpdateValue(SubscribedCategoriesKey, string.Empty);
                return;
            }

            StringBuilder builder = new StringBuilder();
            foreach (var category in categories)
            {
                builder.Append(category);
                // Every id is followed by a comma, so [3, 7] becomes "3,7,", and
                // RemoveEmptyEntries drops the empty piece after the last comma when reading.
                builder.Append(',');
            }
            CrossSettings.Current.AddOrUpdateValue(SubscribedCategoriesKey, builder.ToString());
        }

        private readonly string DeviceTokenKey;
        private readonly string SubscribedCategoriesKey;
    }
}
