/*
 * Holds the colours the UI reads, starting from built-in defaults until Init copies in the blog's
 * SettingsColors. NewColors compares a settings object with the current values, so a caller can
 * tell whether calling Init would change anything.
 */
using Xamarin.Forms;

namespace NewsApp.Resources
{
	/// <summary>
	/// The blog's colours, taken from its settings.
	/// </summary>
	public static class ApplicationColors
	{
		public static Color Color01 { get; private set; } = Color.FromHex("#1E73BE");
		public static Color Color02 { get; private set; } = Color.FromHex("#F5F5F5");
		public static Color Navbar { get; private set; } = Color.FromHex("#1E73BE");
		public static Color Menu { get; private set; } = Color.FromHex("#222222");
		public static Color Text { get; private set; } = Color.FromHex("#333333");
		public static Color Headline { get; private set; } = Color.FromHex("#111111");
		public static Color SubHeadline { get; private set; } = Color.Gray;

		/// <summary>
		/// Replaces all seven values together, so NewColors with the same object returns false
		/// afterwards.
		/// </summary>
		public static void Init(SettingsColors colors)
		{
			Color01 = colors.Color01;
			Color02 = colors.Color02;
			Navbar = colors.Navbar;
			Menu = colors.Menu;
			Text = colors.Text;
			Headline = colors.Headline;
			SubHeadline = colors.SubHeadline;
		}

		/// <summary>
		/// True when the given colours differ from the ones in use.
		/// </summary>
		public static bool NewColors(SettingsColors colors)
		{
			// A difference in any one of the seven colours makes this true; only equal values in
			// all seven give false.
			return colors.Color01 != Color01 || colors.Color02 != Color02 || colors.Navbar != Navbar
				|| colors.Menu != Menu || colors.Text != Text || colors.Headline != Headline
				|| colors.SubHeadline != SubHeadline;
		}
	}
}
