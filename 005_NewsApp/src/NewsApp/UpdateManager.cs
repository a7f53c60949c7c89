/*
 * Compares the app version with the one stored in settings; on a change it deletes the cache
 * folder (but not on a first run, when no version is stored yet) and then stores the new version.
 * All of this runs on a thread-pool task that the caller may await.
 */
using System.Threading.Tasks;
using Plugin.Settings;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Runs once after the app was updated: the cached answers of the old version are dropped.
    /// </summary>
    public static class UpdateManager
    {
        private const string LastVersionKey = "NewsApp.UpdateManager.LastVersion";

        public static Task RunUpdateIfNeccessary(object context)
        {
            return Task.Run(() =>
            {
                var version = App.DeviceAppInfo?.AppVersion ?? string.Empty;
                var lastVersion = CrossSettings.Current.GetValueOrDefault(LastVersionKey, string.Empty);
                if (version == lastVersion)
                {
                    return;
                }
                if (!string.IsNullOrEmpty(lastVersion))
                {
                    var io = DependencyService.Get<IIOService>();
                    io.DeleteFolder(io.GetCacheFolder());
                }
                // The version is stored only after the deletion, so a failing delete faults the
                // task and the next start tries again.
                CrossSettings.Current.AddOrUpdateValue(LastVersionKey, version);
            });
        }
    }
}
