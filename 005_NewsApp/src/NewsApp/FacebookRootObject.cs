/*
 * JSON shapes of the social answer: a "social" object with an error and a list of Facebook posts,
 * each with author name, caption, message, picture and creation time.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
	public class FacebookRootObject
	{
		[JsonProperty("social")]
		public Facebook Facebook { get; set; }
	}

	public class Facebook
	{
		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("items")]
		public List<FacebookItem> Items { get; set; }
	}

	/// <summary>
	/// A post of the blog's Facebook page; Id has the form "page_post".
	/// </summary>
	public class FacebookItem
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("from")]
		public FacebookFrom From { get; set; }

		[JsonProperty("caption")]
		public string Caption { get; set; }

		/// <summary>
		/// Although not public, the JsonProperty attribute still lets Json.NET fill it from the
		/// answer's unix timestamp.
		/// </summary>
		[JsonProperty("created_time")]
		int? CreatedTimeInternal { get; set; }

		/// <summary>
		/// Converted from the raw timestamp on every read and left out of serialisation.
		/// </summary>
		[JsonIgnore]
		public DateTime? CreatedTime
		{
			get { return DateUtils.ToDateFromUnixTimestamp(CreatedTimeInternal); }
		}

		[JsonProperty("message")]
		public string Message { get; set; }

		[JsonProperty("picture")]
		public string Picture { get; set; }
	}

	public class FacebookFrom
	{
		[JsonProperty("name")]
		public string Name { get; set; }
	}
}
