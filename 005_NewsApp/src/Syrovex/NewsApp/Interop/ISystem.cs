using System.Globalization;
using System.Threading.Tasks;

namespace Syrovex.NewsApp.Interop
{
    /// <summary>
    /// The culture and locale calls are synchronous; only the push-permission query returns a Task
    /// and must be awaited.
    /// </summary>
    public interface ISystem
    {
        /// <summary>
        ///   Returns a valid combination of culture and language
        /// </summary>
        CultureInfo GetCurrentCultureInfo();

        /// <summary>
        ///   Sets the desired locale
        /// </summary>
        void SetLocale(CultureInfo oCultureInfo);

        /// <summary>
        /// Is permission for push notifications approved?
        /// </summary>
        Task<bool> IsPushApproved();
    }
}
