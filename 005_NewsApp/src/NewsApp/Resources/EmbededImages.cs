/*
 * Collects in one place the image file names that views and renderers share. Each value must match
 * the name of a file in the platform projects.
 */
namespace NewsApp.Resources
{
	/// <summary>
	/// Names of the image resources the platform projects ship (masks are recoloured at run time).
	/// </summary>
	public static class EmbededImages
	{
		/// <summary>
		/// The values are plain file names with their extension and no path.
		/// </summary>
		public const string MenuButtonMask = "menu_button_mask.png";
		public const string BackButtonMask = "back_button_mask.png";
		public const string FavoriteButtonMask = "favorite_button_mask.png";
		public const string FavoriteActiveButtonMask = "favorite_active_button_mask.png";
		public const string FavoritePassiveButtonMask = "favorite_passive_button_mask.png";
		/// <summary>
		/// SearchInformationViewModel puts this on its right navigation bar button, with
		/// BackButtonMask on the left.
		/// </summary>
		public const string NoButtonMask = "no_button_mask.png";
		public const string DropdownMask = "dropdown_mask.png";
		public const string CategoryOpenButtonMask = "category_open_button_mask.png";
		public const string CategoryCloseButtonMask = "category_close_button_mask.png";
		public const string AddCommentMask = "add_comment_mask.png";
		public const string AddCommentResponseMask = "add_comment_response_mask.png";
		public const string DogEarMask = "dog_ear_mask.png";
		public const string DogEarOverlay = "dog_ear_overlay.png";
		public const string DogEarWhite = "dog_ear_white.png";
		public const string Gradient = "gradient.png";
	}
}
