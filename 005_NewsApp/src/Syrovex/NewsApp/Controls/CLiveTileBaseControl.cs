using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// Base of the live tiles: a control that stands for one live-news module.
	/// </summary>
	public class CLiveTileBaseControl : ContentView
	{
		public CLiveNewsModule Module { get; }

		public CLiveTileBaseControl(CLiveNewsModule oModule)
		{
			Module = oModule;
		}
	}
}
