/*
 * Models the app settings payload read from JSON. Plain fields bind directly, while colors and
 * enum-like integers go into private members and are exposed through computed getters. Colors
 * parses the seven hex strings into Xamarin.Forms colors on every read.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NewsApp
{
	/// <summary>
	/// Parsed color set built by Settings.Colors; each read returns a new instance, so changing it
	/// does not affect Settings.
	/// </summary>
	public class SettingsColors
	{
		public Color Color01 { get; set; }

		public Color Color02 { get; set; }

		public Color Navbar { get; set; }

		public Color Menu { get; set; }

		public Color Text { get; set; }

		public Color Headline { get; set; }
		public Color SubHeadline { get; set; }
	}

	public class Settings
	{
		public Settings()
		{
		}

		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("logoUrl")]
		public string LogoUrl { get; set; }

		[JsonProperty("menu")]
		public List<Menu> Menu { get; set; }

		[JsonProperty("lang_array")]
		public LangArray LangArray { get; set; }

		[JsonProperty("gaTrackId")]
		public string GATrackId { get; set; }

		/// <summary>
		/// These raw color strings are private, but JsonProperty still lets Newtonsoft fill them;
		/// callers see only the parsed Colors.
		/// </summary>
		[JsonProperty("color-01")]
		string Color1 { get; set; }

		[JsonProperty("color-02")]
		string Color2 { get; set; }

		[JsonProperty("color-navbar")]
		string ColorNavbar { get; set; }

		[JsonProperty("color-menu")]
		string ColorMenu { get; set; }

		[JsonProperty("color-text")]
		string ColorText { get; set; }

		[JsonProperty("color-headline")]
		string ColorHeadline { get; set; }

		[JsonProperty("color-subheadline")]
		string ColorSubHeadline { get; set; }

		[JsonProperty("homescreentype")]
		int HomeScreenTypeInternal { get; set; }

		/// <summary>
		/// Like Theme and RelatedPostsStyle, this casts the integer without validation, so an
		/// unknown number gives an undefined enum value.
		/// </summary>
		[JsonIgnore]
		public HomeScreenType HomeScreenType
		{
			get
			{
				return (HomeScreenType)HomeScreenTypeInternal;
			}
		}

		[JsonIgnore]
		public SettingsColors Colors
		{ 
			get
			{
				// Six of the colors call Trim without a null check, so those keys must be present;
				// only a missing or empty subheadline falls back to gray.
				return new SettingsColors() {
					Color01 = Color.FromHex(Color1.Trim()),
					Color02 = Color.FromHex(Color2.Trim()),
					Navbar = Color.FromHex(ColorNavbar.Trim()),
					Menu = Color.FromHex(ColorMenu.Trim()),
					Text = Color.FromHex(ColorText.Trim()),
					Headline = Color.FromHex(ColorHeadline.Trim()),
					SubHeadline = string.IsNullOrEmpty(ColorSubHeadline) ? Color.Gray : Color.FromHex(ColorSubHeadline.Trim())
				};
			}
		}

		/// <summary>
		/// The page shown as home screen when HomeScreenType is CustomWebsite.
		/// </summary>
		[JsonProperty("homescreenurl")]
		public string HomeScreenUrl { get; set; }

		[JsonProperty("theme")]
		int ThemeInternal { get; set; }

		[JsonIgnore]
		public AppTheme Theme
		{
			get
			{
				return (AppTheme)ThemeInternal;
			}
		}

		[JsonProperty("comments")]
		public int Comments { get; set; }

		[JsonProperty("related")]
        public int Related { get; set; }

		[JsonProperty("relatedDesign")]
		int RelatedDesignInternal { get; set; }

		[JsonIgnore]
		public RelatedPostsStyle RelatedPostsStyle
		{
			get
			{
				return (RelatedPostsStyle)RelatedDesignInternal;
			}
		}

		[JsonProperty("hidesharing")]
		public int HideSharing { get; set; }

		[JsonProperty("hidedate")]
		public int HideDate { get; set; }

		[JsonProperty("useFeatureImageOriginalSize")]
		public int UseFeatureImageOriginalSize { get; set; }
	}
}
