/*
 * Maps the teaser JSON with Json.NET: the "teaser" object carries an error, the items and a
 * timestamp. Raw fields stay private and are turned into DateTime and ItemType by read-only
 * properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
	public class TeaserRootObject
	{
		[JsonProperty("teaser")]
		public Teaser Teaser { get; set; }
	}

	public class Teaser
	{
		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("items")]
		public List<TeaserItem> Items { get; set; }

		/// <summary>
		/// Json.NET still fills private properties marked with JsonProperty, so the raw value is
		/// read while staying hidden.
		/// </summary>
		[JsonProperty("timestamp")]
		int? TimestampInternal { get; set; }

		[JsonIgnore]
		public DateTime? Timestamp
		{
			get { return DateUtils.ToDateFromUnixTimestamp(TimestampInternal); }
		}
	}

	public class TeaserItem
	{
		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("type")]
		string TypeInternal { get; set; }

		[JsonIgnore]
		public ItemType Type
		{
			get { return ItemTypeUtils.GetItemType(TypeInternal); }
		}

		[JsonProperty("id")]
		public int Id { get; set; }

		[JsonProperty("cat_id")]
		public int? CategoryId { get; set; }

		[JsonProperty("url")]
		public string Url { get; set; }

		[JsonProperty("thumb")]
		public string Thumb { get; set; }
	}
}
