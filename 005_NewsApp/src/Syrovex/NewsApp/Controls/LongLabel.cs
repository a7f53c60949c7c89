using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A label for long texts; its renderer applies LineHeight as line spacing.
	/// </summary>
	public class LongLabel : Label
	{
	}
}
