/*
 * Selects whether a list shows favorites or the push history.
 */
namespace NewsApp
{
	public enum FavoritesAndPushHistoryMode
	{
		Favorites,
		Pushes
	}
}
