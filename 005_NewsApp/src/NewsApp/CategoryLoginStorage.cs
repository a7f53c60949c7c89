/*
 * Persists the category password in the platform settings store via Plugin.Settings, under a key
 * built from the type's full name plus "Password"; a missing value reads as an empty string.
 */
using Plugin.Settings;

namespace NewsApp
{
	public class CategoryLoginStorage
	{
		readonly string PasswordKey;

		public CategoryLoginStorage()
		{
			PasswordKey = this.GetType().FullName + "Password";
		}

		#region Properties

		public string Password
		{
			get { return CrossSettings.Current.GetValueOrDefault<string>(PasswordKey, string.Empty); }
			set { CrossSettings.Current.AddOrUpdateValue(PasswordKey, value); }
		}
		#endregion	
	}
}
