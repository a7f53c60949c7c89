/*
 * Returns the app configuration as a JSON string.
 */
namespace NewsApp
{
    public interface IConfigLoader
    {
        string GetConfigJson();
    }
}
