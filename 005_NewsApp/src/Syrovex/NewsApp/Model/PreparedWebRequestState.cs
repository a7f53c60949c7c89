using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;


namespace Syrovex.NewsApp.Model
{
    // async webrequest
    public enum PreparedWebRequestState
    {
        // not yet called
        Added,
        // ready for call but suspended
        Suspended,
        // finished
        Done,
        // finished - an error occured
        Failed
    }
}
