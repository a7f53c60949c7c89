/*
 * Kinds of home screen: presets, recent articles or a custom website.
 */
namespace NewsApp
{
	public enum HomeScreenType
	{
		Homepresets,
		RecentArticles,
		CustomWebsite
	}
}
