using System.Collections.Generic;
using Newtonsoft.Json;

namespace NewsApp
{
	public class CommentsRootObject
	{
		[JsonProperty("comments")]
		public Comments Comments { get; set; }
	}

	public class Comments
	{
		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("count")]
		public int Count { get; set; }

		[JsonProperty("items")]
		public List<Comment> Items { get; set; }
	}

	/// <summary>
	/// A comment; a reply carries the id of the comment it answers in ParentId (0 for none).
	/// </summary>
	public class Comment
	{
		[JsonProperty("id")]
		public int Id { get; set; }

		[JsonProperty("parent_id")]
		public int ParentId { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("content")]
		public string Text { get; set; }

		[JsonProperty("date")]
		public int? Date { get; set; }
	}
}
