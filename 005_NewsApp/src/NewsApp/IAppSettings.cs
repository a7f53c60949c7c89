/*
 * Supplies the app's name through a single method.
 */
namespace NewsApp
{
	public interface IAppSettings
	{
		string AppName();
	}
}
