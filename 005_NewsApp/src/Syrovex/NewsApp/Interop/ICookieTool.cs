using System;
using System.Collections.Generic;
namespace Syrovex.NewsApp.Interop
{
    /// <summary>
    /// interface to expose cookie functionality in the different platforms - removal, accessing info
    /// </summary>
    public interface ICookieTool
    {
        /// <summary>
        /// Both calls report through callbacks rather than return values, so work that must follow
        /// clearing belongs in fnOnClearFinished.
        /// </summary>
        void ClearAllCookies(Action fnOnClearFinished);
        void GetCookieDebugInfoAsync(Action<Dictionary<string, List<string>>> fnCookieDebugInfoCallback);
    }
}
