using Newtonsoft.Json;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Keeps one value of T as JSON in the application's persistent Properties, under the full
    /// name of the storage type. A missing value reads as a new, empty T.
    /// </summary>
    public abstract class PropertiesJsonStorage<T> where T : new()
    {
        private readonly string _key;

        protected PropertiesJsonStorage()
        {
            _key = GetType().FullName;
        }

        protected T GetStorage()
        {
            object json;
            if (Application.Current.Properties.TryGetValue(_key, out json) && json is string)
            {
                var value = JsonConvert.DeserializeObject<T>((string)json);
                if (value != null)
                {
                    return value;
                }
            }
            return new T();
        }

        protected void UpdateStorage(T value)
        {
            Application.Current.Properties[_key] = JsonConvert.SerializeObject(value);
            Application.Current.SavePropertiesAsync();
        }
    }
}
