/*
 * Reports whether an internet connection is available.
 */
namespace NewsApp
{
	public interface IReachabilityService
	{
		bool IsInternetConnectionAvailable { get; }
	}
}
