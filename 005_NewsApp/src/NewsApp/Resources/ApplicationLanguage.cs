/*
 * Keeps the app's user-facing texts as settable static properties with built-in defaults. Init
 * overwrites them from the blog's LangArray, matching each key to a property name through
 * reflection. Keys match without regard to case, only string properties are touched, and empty
 * values leave the default in place, so a partial array changes just the texts it names. Callers
 * read the properties after Init to get the blog's wording.
 */
using System.Reflection;

namespace NewsApp.Resources
{
	/// <summary>
	/// Texts of the app. Init replaces each text whose property name the blog's lang_array holds.
	/// </summary>
	public static class ApplicationLanguage
	{
		/// <summary>
		/// Each property name is the key a lang_array entry must carry to replace it: a key "tip"
		/// or "Tip" replaces this "Note". Renaming a property breaks that match.
		/// </summary>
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
		public static string Done { get; set; } = "Done";
		public static string Edit { get; set; } = "Edit";
		public static string Finish { get; set; } = "Finish";
		public static string Skip { get; set; } = "Skip";
		public static string From { get; set; } = "From";
		public static string Name { get; set; } = "Name";
		public static string Firstname { get; set; } = "First name";
		public static string Email { get; set; } = "Email";
		public static string Tel { get; set; } = "Phone";
		/// <summary>
		/// Underscored names such as Your_Name are matched as written, so the key must include the
		/// underscore.
		/// </summary>
		public static string Your_Name { get; set; } = "Your name";
		public static string Your_FirstName { get; set; } = "Your first name";
		public static string Your_Email { get; set; } = "Your email";
		public static string Your_Tel { get; set; } = "Your phone number";
		public static string ImageCopyrightPrefix { get; set; } = "Image:";
		public static string ThisMightInterestYouAsWell { get; set; } = "This might interest you as well";
		public static string DoCall_Error { get; set; } = "The call could not be started.";
		public static string SendMessage_Error { get; set; } = "The message could not be sent.";
		public static string Sharing_Error { get; set; } = "Sharing is not possible.";
		public static string QR_Scanner_Error { get; set; } = "The QR code could not be read.";
		public static string Scanner_CancelButton { get; set; } = "Cancel";
		public static string Scanner_FlashButton { get; set; } = "Flash";
		public static string TextToSpeech_Tip_FailToLoadLang { get; set; } = "The language for reading aloud could not be loaded.";
		public static string Orderlink_Overwrite { get; set; } = "Replace the stored order link?";
		public static string Rate_App { get; set; } = "Rate the app";
		public static string Rate_App_Text { get; set; } = "Do you like the app? Please rate it.";
		public static string Rate_App_Yes { get; set; } = "Rate now";
		public static string Rate_App_Later { get; set; } = "Later";
		public static string Rate_App_No { get; set; } = "No, thanks";
		public static string Onboarding_Head_Text { get; set; } = "Welcome";
		public static string Onboarding_Sub_Text { get; set; } = "Your dealer in one app";
		public static string Onboarding_FirstText { get; set; } = "Tell us how to reach you.";
		public static string Onboarding_LastText { get; set; } = "All set.";
		public static string Onboarding_NewServerData { get; set; } = "Your data was updated.";

		public static void Init(LangArray langArray)
		{
			// A null array leaves every default as it is.
			if (langArray == null)
			{
				return;
			}
			// Entries are applied in the dictionary's enumeration order. Two keys that differ only
			// in case both reach the same property, and the one enumerated later wins.
			foreach (var pair in langArray)
			{
				// An unknown key gives null and is skipped, so extra entries in the array change
				// nothing.
				var property = typeof(ApplicationLanguage).GetProperty(pair.Key, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
				// The type check keeps a key from reaching a non-string property. The empty test
				// means the blog cannot blank a text out: {"Done": ""} keeps "Done".
				if (property != null && property.PropertyType == typeof(string) && !string.IsNullOrEmpty(pair.Value))
				{
					// The target is null because the properties are static.
					property.SetValue(null, pair.Value);
				}
			}
		}
	}
}
