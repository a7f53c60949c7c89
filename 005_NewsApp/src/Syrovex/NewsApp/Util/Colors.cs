/*
 * Holds the app's fixed colours and icon glyphs as static members that views read directly. The
 * name matches MAUI's own Colors class, so callers write Util.Colors, as the watch list does for
 * its remove button.
 */
namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// The app's colour scheme.
    /// </summary>
    public static class Colors
    {
        /// <summary>
        /// Each value is an #AARRGGBB hex string, and the leading FF makes every colour fully
        /// opaque. These are readonly fields rather than const because Color is a class built when
        /// the type initializes.
        /// </summary>
        public static readonly Color BaseColor = Color.FromArgb("#FF1B4F8A");
        /// <summary>
        /// The toolbar background, active menu label, progress bar, slider and switch thumb repeat
        /// BaseColor's value as separate fields, so changing BaseColor alone leaves them unchanged.
        /// </summary>
        public static readonly Color ToolBarBkgColor = Color.FromArgb("#FF1B4F8A");
        public static readonly Color ToolBarTextColor = Color.FromArgb("#FFFFFFFF");
        public static readonly Color BottomBarBkgColor = Color.FromArgb("#FFF5F5F5");
        public static readonly Color ContentBackgroundColor = Color.FromArgb("#FFFFFFFF");
        public static readonly Color CommonControlBackgroundColor = Color.FromArgb("#FFF0F0F0");
        public static readonly Color PowerMenuActiveLabel = Color.FromArgb("#FF1B4F8A");
        public static readonly Color PowerMenuInactiveLabel = Color.FromArgb("#FF808080");
        public static readonly Color SeparatorLine = Color.FromArgb("#FFD0D0D0");
        public static readonly Color SettingsHoverColor = Color.FromArgb("#FFE0E8F0");
        public static readonly Color StoryPreviewFrameColor = Color.FromArgb("#FFD0D0D0");
        public static readonly Color ProgressBarColor = Color.FromArgb("#FF1B4F8A");
        public static readonly Color SliderProgressColor = Color.FromArgb("#FF1B4F8A");
        public static readonly Color SliderThumbColor = Color.FromArgb("#FF1B4F8A");
        public static readonly Color SwitchTrueColor = Color.FromArgb("#FF8DA7C4");
        public static readonly Color SwitchFalseColor = Color.FromArgb("#FFBDBDBD");
        public static readonly Color SwitchThumbColor = Color.FromArgb("#FF1B4F8A");
    }

    /// <summary>
    /// Glyphs of the Material Symbols font (aliases MaterialSymbols and MaterialSymbolsFilled).
    /// </summary>
    public static class MaterialSymbols
    {
        /// <summary>
        /// Each constant is a single character that shows as an icon only in a label whose
        /// FontFamily is the Material Symbols font. ArrowBack is also the root toolbar's default
        /// back-button text.
        /// </summary>
        public const string ArrowBack = "\ue5c4";
        public const string Close = "\ue5cd";
        public const string EventList = "\uf683";
        public const string PlayCircle = "\ue1c4";
        public const string StopCircle = "\uef71";
        public const string Settings = "\ue8b8";
        public const string ChevronForward = "\uf6be";
        public const string KeyboardArrowDown = "\ue313";
        public const string PlayArrow = "\ue037";
        public const string Refresh = "\ue5d5";
        public const string Newspaper = "\ueb81";
        public const string Bookmark = "\ue866";
        public const string Download = "\uf090";
        public const string Person = "\ue7fd";
        public const string Login = "\uea77";
    }
}
