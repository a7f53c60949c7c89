using System;

namespace NewsApp
{
	/// <summary>
	/// Bit flags that combine with |; bit 0 (value 1) is never used, so Everest is 2 and Hugo is
	/// 1024.
	/// </summary>
	[Flags]
	public enum TileUsage
	{
        Everest = 1 << 1,
        Nebelhorn = 1 << 2,
        Rows = 1 << 3,
        Kilimanjaro = 1 << 4,
        StartScreen = 1 << 5,
        Categories = 1 << 6,
        RelatedPosts = 1 << 7,
        Homepresets = 1 << 8,
		RecentArticles = 1 << 9,
        Hugo = 1 << 10
	}
}
