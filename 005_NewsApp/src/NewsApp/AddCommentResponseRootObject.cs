/*
 * Maps the JSON reply to an added comment: a "response" object that holds an error and a status.
 */
using Newtonsoft.Json;

namespace NewsApp
{
	public class AddCommentResponseRootObject
	{
		[JsonProperty("response")]
		public AddCommentResponse Response { get; set; }
	}

	public class AddCommentResponse
	{
		[JsonProperty("error")]
		public Error Error { get; set; }

		[JsonProperty("status")]
		public string Status { get; set; }
	}
}
