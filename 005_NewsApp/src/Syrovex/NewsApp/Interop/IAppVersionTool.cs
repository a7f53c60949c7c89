/*
 * Contract returning the app's version, build and identifier, each as a plain string.
 */
namespace Syrovex.NewsApp.Interop
{
	public interface IAppVersionTool
	{
		string GetAppVersion();
		string GetBuild();
		string GetAppIdentifier();
	}
}
