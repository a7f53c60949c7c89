/*
 * Platform hook that supplies a base URL as a string.
 */
namespace Syrovex.NewsApp.Interop
{
    public interface IHtmlTool
    {
        string GetBaseUrl();
    }
}
