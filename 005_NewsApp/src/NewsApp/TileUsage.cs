/*
 * Flags enum of tile usages in which each member is its own bit, so values combine with bitwise OR
 * and are tested with HasFlag or a mask. Bit 0 (value 1) is never used, and there is no None
 * member, so the empty set is 0 and has no name.
 */
using System;

namespace NewsApp
{
	[Flags]
	public enum TileUsage
	{
        /// <summary>
        /// Everest is 1 &lt;&lt; 1 = 2, so Everest | Rows is 2 | 8 = 10.
        /// </summary>
        Everest = 1 << 1,
        Nebelhorn = 1 << 2,
        Rows = 1 << 3,
        Kilimanjaro = 1 << 4,
        StartScreen = 1 << 5,
        Categories = 1 << 6,
        RelatedPosts = 1 << 7,
        Homepresets = 1 << 8,
		RecentArticles = 1 << 9,
        Hugo = 1 << 10,
        Home = 1 << 11,
        CategoriesTile = 1 << 12,
        RelatedPostsView = 1 << 13,
        BigMenu = 1 << 14,
        LeftMenu = 1 << 15,
        WhiteMagazine = 1 << 16,
        ShowDogEar = 1 << 17,
        ShowEmbeddedImages = 1 << 18,
        TopicMain = 1 << 19,
        TopicNormal = 1 << 20,
        TopicHeadline = 1 << 21,
        Lifestyle = 1 << 22,
        SecondaryTile = 1 << 23,
        StartScreenText = 1 << 24,
        TextOnly = 1 << 25,
        UseMainColor = 1 << 26,
        /// <summary>
        /// At 1 &lt;&lt; 27 this is the highest bit in use, still well inside the 31 value bits of
        /// the int base type.
        /// </summary>
        UseMainTitleColor = 1 << 27
	}
}
