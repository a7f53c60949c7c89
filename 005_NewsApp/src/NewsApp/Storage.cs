/*
 * Groups the device-side stores in one object. The constructor creates each of the six stores
 * once, and the private setters let outside code read them but not replace them.
 */
namespace NewsApp
{
	/// <summary>
	/// All data the app keeps on the device.
	/// </summary>
	public partial class Storage
	{
		public Storage()
		{
			AppSettings = new AppSettings();
			Favorites = new FavoritesStorage();
			Readed = new ReadedStorage();
			PushSettings = new PushSettingsStorage();
			CategoryLogin = new CategoryLoginStorage();
			AddComment = new AddCommentStorage();
		}

		public AppSettings AppSettings { get; private set; }

		public FavoritesStorage Favorites { get; private set; }

		public ReadedStorage Readed { get; private set; }

		public PushSettingsStorage PushSettings { get; private set; }

		public CategoryLoginStorage CategoryLogin { get; private set; }

		public AddCommentStorage AddComment { get; private set; }
	}
}
