/*
 * Holds an API error read from JSON, which the root object nests under "error"; Code casts the
 * private raw integer to ErrorCode without a range check.
 */
using Newtonsoft.Json;

namespace NewsApp
{
	public class Error
	{
		public Error()
		{
		}

		[JsonProperty("error_code")]
		int CodeInternal { get; set; }

		[JsonIgnore]
		public ErrorCode Code
		{
			get
			{
				return (ErrorCode)CodeInternal;
			}
		}

		[JsonProperty("error_message")]
		public string Message { get; set; }

		public string Url { get; set; }
	}

	public class ErrorRootObject
	{
		public ErrorRootObject()
		{
		}

		[JsonProperty("error")]
		public Error Error { get; set; }
	}
}
