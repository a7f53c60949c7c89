/*
 * Cache of response strings keyed by URL; Get returns a CacheItem carrying a result and content.
 */
namespace NewsApp
{
	public interface IRequestCache
	{
		CacheItem Get(string url);

		void Put(string url, string response);
	}
}
