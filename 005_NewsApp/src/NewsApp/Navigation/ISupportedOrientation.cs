/*
 * Lets a page state whether it supports landscape orientation.
 */
namespace NewsApp.Navigation
{
	public interface ISupportedOrientation
	{
		bool IsSupportLandscape{ get; }
	}
}
