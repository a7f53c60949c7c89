/*
 * Platform hook that opens a settings screen given its URL.
 */
namespace Syrovex.NewsApp.Interop
{
    public interface IOSSettings
    {
        void OpenSettings(string strSettingsUrl);
    }
}
