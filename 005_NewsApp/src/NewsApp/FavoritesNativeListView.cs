using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// List of bookmarks or notifications (FavoriteAndPushHistoryItemViewModel rows); the platform
    /// renderer draws it natively.
    /// </summary>
    public class FavoritesNativeListView : ListView
    {
    }
}
