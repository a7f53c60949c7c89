namespace NewsApp
{
	/// <summary>
	/// Result of a request cache lookup: Content is set for every Result except NotFound.
	/// </summary>
	public class CacheItem
	{
		public CacheResult Result { get; set; }

		public string Content { get; set; }
	}
}
