/*
 * Helpers that look up a category's push subscription in App.Storage and map themes and
 * related-post styles onto TileUsage.
 */
using System.Linq;

namespace NewsApp
{
	public static class ModelExtensions
	{
		public static bool IsSubscribedToPushes( this Category category )
		{
            return App.Storage.PushSettings.SubscribedCategories.Contains( category.Id );
		}

		public static TileUsage ToTileUsage( this AppTheme appTheme )
		{
			switch (appTheme)
			{
				case AppTheme.Everest:
					return TileUsage.Everest;
				case AppTheme.Nebelhorn:
					return TileUsage.Nebelhorn;
				case AppTheme.Rows:
					return TileUsage.Rows;
				case AppTheme.Kilimanjaro:
					return TileUsage.Kilimanjaro;
			}

			// Any theme without a matching case falls back to Nebelhorn.
			return TileUsage.Nebelhorn;
		}

		/// <summary>
		/// RelatedPostsStyle has no Rows case here. Any style other than the three listed maps to
		/// Nebelhorn.
		/// </summary>
		public static TileUsage ToTileUsage(this RelatedPostsStyle postsStyle)
		{
			switch (postsStyle)
			{
				case RelatedPostsStyle.Everest:
					return TileUsage.Everest;
				case RelatedPostsStyle.Nebelhorn:
					return TileUsage.Nebelhorn;
				case RelatedPostsStyle.Kilimanjaro:
					return TileUsage.Kilimanjaro;
			}

			return TileUsage.Nebelhorn;
		}
	}
}
