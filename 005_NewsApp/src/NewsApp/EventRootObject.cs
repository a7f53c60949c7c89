/*
 * JSON shapes for the answer about a single event, which the root wraps under "event". Each event
 * carries the backend error object next to its data.
 */
using Newtonsoft.Json;

namespace NewsApp
{
	public class EventRootObject
	{
		[JsonProperty("event")]
		public EventInfo Event { get; set; }
	}

	/// <summary>
	/// An event; Start and End are unix timestamps.
	/// </summary>
	public class EventInfo
	{
		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("id")]
		public int Id { get; set; }

		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("content")]
		public string Content { get; set; }

		[JsonProperty("img")]
		public string Image { get; set; }

		[JsonProperty("address")]
		public string Address { get; set; }

		[JsonProperty("lat")]
		public double? Latitude { get; set; }

		[JsonProperty("lng")]
		public double? Longitude { get; set; }

		/// <summary>
		/// Start and End may be missing and then stay null; the screens that read them map null to
		/// 0 or to a fallback time.
		/// </summary>
		[JsonProperty("start")]
		public int? Start { get; set; }

		[JsonProperty("end")]
		public int? End { get; set; }
	}
}
