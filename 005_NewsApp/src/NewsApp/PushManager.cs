/*
 * Keeps the user's push-notification category subscriptions and device token in
 * App.Storage.PushSettings. After each change it tells the platform push service to resubscribe.
 * Each subscription method reads the stored list, edits it, writes it back through the setter and
 * only then calls ResubscribeToNotificationHub, so the resubscribe sees the saved list.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using System;

namespace NewsApp
{
    public static class PushManager
    {
        public static string DeviceToken
        {
            get { return App.Storage.PushSettings.DeviceToken; }
            set { App.Storage.PushSettings.DeviceToken = value; }
        }

        public static void SubscribeToCategory(int id)
        {
            PushManager.SubscribeToCategories(new List<int>() { id });
        }

        public static void SubscribeToCategories(List<int> categories)
        {
            var subscribedCategories = App.Storage.PushSettings.SubscribedCategories;
            foreach(var category in categories)
            {
                // The Contains check also skips repeats within the same input list, since earlier
                // copies have already been added.
                if (!subscribedCategories.Contains(category))
                {
                    subscribedCategories.Add(category);
                }
            }
            // Each read of the stored list yields a new list, so edits count only once written
            // back here. The resubscribe runs even when nothing was added.
            App.Storage.PushSettings.SubscribedCategories = subscribedCategories;
            DependencyService.Get<IPlatformSpecificPush>().ResubscribeToNotificationHub();
        }

        public static void UnsubscribeFromCategory(int id)
        {
            var subscribedCategories = App.Storage.PushSettings.SubscribedCategories;
            if (!subscribedCategories.Contains(id))
            {
                // For an unknown id nothing is saved and no resubscribe happens.
                return;
            }
            subscribedCategories.Remove(id);
            App.Storage.PushSettings.SubscribedCategories = subscribedCategories;
            DependencyService.Get<IPlatformSpecificPush>().ResubscribeToNotificationHub();
        }

        public static void UnsubscribeFromAll()
        {
            App.Storage.PushSettings.SubscribedCategories = new List<int>();
            DependencyService.Get<IPlatformSpecificPush>().ResubscribeToNotificationHub();
        }

        /// <summary>
        /// Ids, as strings, of the blog's categories that are not subscribed.
        /// </summary>
        public static List<string> GetDeactiveCategories()
        {
            var subscribed = App.Storage.PushSettings.SubscribedCategories;
            // With no categories loaded, the result is an empty list.
            var all = App._categories?.Items ?? new List<Category>();
            return all.Where(c => !subscribed.Contains(c.Id)).Select(c => c.Id.ToString()).ToList();
        }

        public static List<string> GetSubscribedCategories()
        {
            return App.Storage.PushSettings.SubscribedCategories.Select(c => c.ToString()).ToList();
        }

        public static void AddPushArticleToFavorites(int articleId, int? categoryId, string title)
        {
            // Articles already bookmarked are left as they are, and new ones are stamped with the
            // local current time.
            if (!App.Storage.Favorites.IsArticleInBookmarks(articleId))
            {
                App.Storage.Favorites.AddArticle(articleId, categoryId, title, DateTime.Now);
            }
        }
    }
}
