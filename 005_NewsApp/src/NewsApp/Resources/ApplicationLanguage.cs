using System.Reflection;

namespace NewsApp.Resources
{
	/// <summary>
	/// Texts of the app. Init replaces each text whose property name the blog's lang_array holds.
	/// </summary>
	public static class ApplicationLanguage
	{
		public static string Tip { get; set; } = "Note";
		public static string Menu { get; set; } = "Menu";
		public static string BookmarksNotifications { get; set; } = "Bookmarks & notifications";
		public static string ThereWasAnError { get; set; } = "There was an error.";
		public static string TheEmailAddressIsNotCorrect { get; set; } = "The email address is not correct.";
		public static string PleaseEnterYourName { get; set; } = "Please enter your name.";
		public static string PleaseEnterYourComment { get; set; } = "Please enter your comment.";
		public static string Today { get; set; } = "Today";
		public static string Yesterday { get; set; } = "Yesterday";
		public static string TheDayBeforeYesterday { get; set; } = "The day before yesterday";
		public static string ThisWeek { get; set; } = "This week";
		public static string LastWeek { get; set; } = "Last week";
		public static string TheWeekBeforeLast { get; set; } = "The week before last";
		public static string ThisMonth { get; set; } = "This month";
		public static string LastMonth { get; set; } = "Last month";
		public static string SecondLastMonth { get; set; } = "Two months ago";
		public static string BeforeTwoMonths { get; set; } = "Three months ago";
		public static string ThisYear { get; set; } = "This year";
		public static string LastYear { get; set; } = "Last year";
		public static string OlderThanLastYear { get; set; } = "Older";

		public static void Init(LangArray langArray)
		{
			if (langArray == null)
			{
				return;
			}
			foreach (var pair in langArray)
			{
				var property = typeof(ApplicationLanguage).GetProperty(pair.Key, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
				if (property != null && property.PropertyType == typeof(string) && !string.IsNullOrEmpty(pair.Value))
				{
					property.SetValue(null, pair.Value);
				}
			}
		}
	}
}
