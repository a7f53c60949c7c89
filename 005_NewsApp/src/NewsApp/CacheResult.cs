/*
 * Names the possible outcomes of a cache lookup; ContentService returns cached content for every
 * result except NotFound.
 */
namespace NewsApp
{
	public enum CacheResult
	{
		Unknown,
		NotFound,
		Expired,
		Ok
	}	
}
