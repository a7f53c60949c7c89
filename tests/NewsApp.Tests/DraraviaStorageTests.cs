/*
 * Checks that the app's Storage keeps favorites and read ids across separate Storage instances:
 * each call makes a new one, so what a later instance reads must have been persisted, not held in
 * memory.
 */
using System;
using System.Linq;
using Xunit;

namespace NewsApp.Tests
{
    [Collection("Draravia")]
    public class DraraviaStorageTests
    {
        /// <summary>
        /// Taking the collection's fixture makes xunit set it up before these tests run; the
        /// instance itself is not kept.
        /// </summary>
        public DraraviaStorageTests(DraraviaFixture fixture)
        {
        }

        [Fact]
        public void FavoritesAreKeptUntilRemoved()
        {
            var date = new DateTime(2026, 12, 24, 18, 30, 0);
            new Storage().Favorites.AddArticle(101, 1, "Tram line approved", date);
            new Storage().Favorites.AddEvent(7, "Market");

            var favorites = new Storage().Favorites;
            Assert.True(favorites.IsArticleInBookmarks(101));
            var article = favorites.GetFavorites().Single(f => f.Id == 101);
            Assert.Equal(ItemType.Article, article.Type);
            Assert.Equal(1, article.CategoryId);
            Assert.Equal(date, article.Date);
            Assert.Equal(ItemType.Event, favorites.GetFavorites().Single(f => f.Id == 7).Type);

            favorites.Remove(101);
            Assert.False(new Storage().Favorites.IsArticleInBookmarks(101));
            // The lookup goes by id alone, so the event saved under 7 counts as bookmarked too.
            Assert.True(new Storage().Favorites.IsArticleInBookmarks(7));
        }

        [Fact]
        public void ReadIdsAreKeptOnce()
        {
            new Storage().Readed.AddReaded(5);
            new Storage().Readed.AddReaded(5);
            new Storage().Readed.AddReaded(9);

            var read = new Storage().Readed.GetReaded();
            // Three adds, with 5 twice, must leave exactly two matching entries: 5 once and 9
            // once.
            Assert.Equal(2, read.Count(id => id == 5 || id == 9));
            Assert.Contains(5, read);
            Assert.Contains(9, read);
        }
    }
}
