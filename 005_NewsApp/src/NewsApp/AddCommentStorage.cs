using Plugin.Settings;

namespace NewsApp
{
	/// <summary>
	/// The name and email last used for a comment, so the form is filled in next time.
	/// </summary>
	public class AddCommentStorage
	{
		readonly string EmailKey;
		readonly string NameKey;

		public AddCommentStorage()
		{
			EmailKey = GetType().FullName + "Email";
			NameKey = GetType().FullName + "Name";
		}

		public string Email
		{
			get { return CrossSettings.Current.GetValueOrDefault(EmailKey, string.Empty); }
			set { CrossSettings.Current.AddOrUpdateValue(EmailKey, value); }
		}

		public string Name
		{
			get { return CrossSettings.Current.GetValueOrDefault(NameKey, string.Empty); }
			set { CrossSettings.Current.AddOrUpdateValue(NameKey, value); }
		}
	}
}
