/*
 * Kinds of items the app can show or open, from articles and categories to scanners and chat.
 */
namespace NewsApp
{
	public enum ItemType
	{
		Article,
		Category,
		WebView,
		FaceBook,
		PushCenter,
		Application,
		Event,
		Events,
		Map,
		Empty,
		Mail,
		ChangeUrl,
		CarFinder,
		Favorites,
        QRScanner,
        Chat
	}
}
