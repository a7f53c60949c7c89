/*
 * Stores bookmarks as a dictionary keyed by item id, persisted through the JSON base storage.
 * Every method starts by reading the whole dictionary, and the methods that change it write it
 * back with UpdateStorage. Adding an id again overwrites the earlier entry and resets its
 * AddedTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NewsApp
{
    public class FavoritesStorage : PropertiesJsonStorage<Dictionary<int, FavoriteStorageItem>>
    {
        public bool IsArticleInBookmarks(int articleId)
        {
            var storage = GetStorage();

            return storage.ContainsKey(articleId);
        }

        public void AddArticle(int articleId, int? categoryId, string title, DateTime? date)
        {
            var storage = GetStorage();
            // The indexer replaces any existing entry. AddedTime is the local time used to put the
            // newest bookmarks first.
            storage[articleId] = new FavoriteStorageItem
            {
                Id = articleId,
                CategoryId = categoryId,
                Title = title,
                Date = date,
                Type = ItemType.Article,
                AddedTime = DateTime.Now
            };

            UpdateStorage(storage);
        }

        public void AddEvent(int eventId, string title)
        {
            var storage = GetStorage();
            // Events are stored without a category or a date.
            storage[eventId] = new FavoriteStorageItem
            {
                Id = eventId,
                Title = title,
                Type = ItemType.Event,
                AddedTime = DateTime.Now
            };

            UpdateStorage(storage);
        }

        public void Remove(int id)
        {
            var storage = GetStorage();
            // Removing an id that is not stored leaves the dictionary unchanged, but it is still
            // written back.
            storage.Remove(id);

            UpdateStorage(storage);
        }

        public List<FavoriteStorageItem> GetFavorites()
        {
            var storage = GetStorage();

            // Dictionary order is not guaranteed, so callers sort, for example by AddedTime.
            return storage.Select(kvp => kvp.Value).ToList();
        }

        public void Clear()
        {
            var storage = GetStorage();

            storage.Clear();

            UpdateStorage(storage);
        }
    }

    /// <summary>
    /// One persisted bookmark. Date stays null for events, while AddedTime is always set when the
    /// entry is added.
    /// </summary>
    public class FavoriteStorageItem
    {
        public int Id { get; set; }

        public int? CategoryId { get; set; }

        public string Title { get; set; }

        public ItemType Type { get; set; }

        public DateTime? Date { get; set; }

        public DateTime AddedTime { get; set; }
    }
}
