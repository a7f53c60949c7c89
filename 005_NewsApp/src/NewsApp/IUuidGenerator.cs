/*
 * Produces new UUID strings.
 */
namespace NewsApp
{
	public interface IUuidGenerator
	{
		string New();
	}
}
