/*
 * Describes one home-screen preset entry read from JSON; the raw "type" string stays private, and
 * ItemTypeUtils turns it into an ItemType each time Type is read.
 */
using Newtonsoft.Json;

namespace NewsApp
{
	public class HomePresetItem
	{
		public HomePresetItem()
		{
		}

		[JsonProperty("id")]
		public int Id { get; set; }

		[JsonProperty("cat_id")]
		public int CategoryId { get; set; }

		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("type")]
		string TypeInternal { get; set; }

		[JsonIgnore]
		public ItemType Type
		{
			get
			{
				return ItemTypeUtils.GetItemType(TypeInternal);
			}
		}

		[JsonProperty("img")]
		public string Image { get; set; }

		[JsonProperty("post_id")]
		public object PostId { get; set; }

		[JsonProperty("showsubcategories")]
		public int? ShowSubcategories { get; set; }

		[JsonProperty("url")]
		public string Url { get; set; }

		/// <summary>
		/// pos and allowRemove have no JsonProperty, so Newtonsoft binds them by their own property
		/// names.
		/// </summary>
		public int pos { get; set; }

		public int allowRemove { get; set; }
	}
}
