using System;
using System.Collections.Generic;

namespace NewsApp.Droid
{
    /// <summary>
    /// Caches one loaded value per key so each resource is created only once; lookups and writes
    /// happen under a lock.
    /// </summary>
    public class GenericResourceLoader<T> where T : class
    {
        private Dictionary<string, T> _cache = new Dictionary<string, T>();
        private object _lock = new object();

        protected T Load(string resourceName, Func<string, T> load)
        {
            return Load(resourceName, resourceName, load);
        }

        protected T Load(string resourceName, string key, Func<string, T> load)
        {
            T typeface = null;
            lock (_lock)
            {
                if (_cache.TryGetValue(key, out typeface))
                {
                    return typeface;
                }
                // A null result from load is cached too, so a failed load is not retried until
                // Clear.
                typeface = load(resourceName);
                _cache.Add(key, typeface);
            }
            return typeface;
        }

        public void Clear()
        {
            lock(_lock)
            {
                _cache.Clear();
            }
        }
    }
}
