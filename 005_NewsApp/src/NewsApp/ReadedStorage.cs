/*
 * Persists the set of ids of items the user has opened. AddReaded loads the set, adds the id (the
 * HashSet ignores duplicates) and writes it back.
 */
using System.Collections.Generic;

namespace NewsApp
{
    public class ReadedStorage : PropertiesJsonStorage<HashSet<int>>
    {
        public void AddReaded(int id)
        {
            var storage = GetStorage();
            storage.Add(id);

            UpdateStorage(storage);
        }

        public HashSet<int> GetReaded()
        {
            return GetStorage();
        }
    }
}
