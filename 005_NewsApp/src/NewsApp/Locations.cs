/*
 * JSON shapes of the locations answer: a root wraps a Locations list of places. Each place has
 * coordinates, a pin type and the post and category ids linked to it, and a plain Location holds a
 * point on the map.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
	public class LocationsRootObject
	{
		[JsonProperty("locations")]
		public Locations Locations { get; set; }
	}

	/// <summary>
	/// The blog's places, each with the posts that tell of it.
	/// </summary>
	public class Locations
	{
		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("items")]
		public List<LocationItem> Items { get; set; }

		/// <summary>
		/// Not public, so the serializer fills it from the "timestamp" member because it carries
		/// JsonProperty. The Timestamp property below exposes it converted by DateUtils.
		/// </summary>
		[JsonProperty("timestamp")]
		int? TimestampInternal { get; set; }

		[JsonIgnore]
		public DateTime? Timestamp
		{
			get { return DateUtils.ToDateFromUnixTimestamp(TimestampInternal); }
		}
	}

	public class LocationItem
	{
		[JsonProperty("title")]
		public string Title { get; set; }

		/// <summary>
		/// Nullable, so a place sent without coordinates reads as null rather than 0.
		/// </summary>
		[JsonProperty("lat")]
		public double? Latitude { get; set; }

		[JsonProperty("lng")]
		public double? Longitude { get; set; }

		[JsonProperty("address")]
		public string Address { get; set; }

		[JsonProperty("pintype")]
		public LocationPinType PinType { get; set; }

		[JsonProperty("posts")]
		public List<LocationPost> Posts { get; set; }
	}

	public class LocationPost
	{
		public int post_id { get; set; }

		public int cat_id { get; set; }
	}

	/// <summary>
	/// A point on the map.
	/// </summary>
	public class Location
	{
		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}
}
