using System.Linq;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// Makes a tappable element read as a button by screen readers (platform effect).
	/// </summary>
	public class ButtonAccessibilityEffect : RoutingEffect
	{
		/// <summary>
		/// Adds the effect once.
		/// </summary>
		public static void Attach(Microsoft.Maui.Controls.View oView)
		{
			if (oView != null && !oView.Effects.OfType<ButtonAccessibilityEffect>().Any())
				oView.Effects.Add(new ButtonAccessibilityEffect());
		}
	}

	/// <summary>
	/// Keeps a search bar's background colour visible on the platform.
	/// </summary>
	public class SearchBarBackgroundEffect : RoutingEffect
	{
	}

	/// <summary>
	/// Announces the selected state of an element to screen readers.
	/// </summary>
	public class SelectedAccessibilityEffect : RoutingEffect
	{
	}

	public static class HideFromAccessibilityEffect
	{
		/// <summary>
		/// Removes an element from the accessibility tree on the platform.
		/// </summary>
		public class HideAccessibilityEffect : RoutingEffect
		{
		}
	}
}
