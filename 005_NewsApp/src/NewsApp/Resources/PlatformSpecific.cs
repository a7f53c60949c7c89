using Xamarin.Forms;

namespace NewsApp.Resources
{
	/// <summary>
	/// Screen-dependent sizes of the layout, in device-independent pixels. The platform calls Init
	/// with the screen size once it is known.
	/// </summary>
	public static class PlatformSpecific
	{
		public static double ScreenWidth { get; private set; } = 360;
		public static double ScreenHeight { get; private set; } = 640;
		public static double Density { get; private set; } = 1;

		public static double NavigationBarHeight { get { return 50; } }
		public static double ElementDistance { get { return 2; } }
		public static double NavigationListRowHeight { get { return 50; } }
		public static Thickness PagePadding { get { return new Thickness(0); } }

		public static double MenuWidth { get { return ScreenWidth * 0.8; } }
		public static double CloseMenuButtonWidth { get { return ScreenWidth - MenuWidth; } }
		public static double NavigationListWidth { get { return ScreenWidth * 0.6; } }
		public static double NavigationListLeftMargin { get { return ScreenWidth - NavigationListWidth; } }

		/// <summary>
		/// The area under the navigation bar that shows a screen's content.
		/// </summary>
		public static Size InformationBlockBounds { get { return new Size(ScreenWidth, ScreenHeight - NavigationBarHeight); } }
		public static Size TeaserSize { get { return new Size(ScreenWidth, ScreenWidth * 9 / 16); } }
		public static double TileItemHeight { get { return (ScreenWidth - ElementDistance) / 2; } }
		public static double TileRowStartScreenItemHeight { get { return TileItemHeight; } }
		public static Size TileDogEarSize { get { return new Size(30, 30); } }

		public static void Init(double screenWidth, double screenHeight, double density)
		{
			ScreenWidth = screenWidth;
			ScreenHeight = screenHeight;
			Density = density;
		}
	}
}
