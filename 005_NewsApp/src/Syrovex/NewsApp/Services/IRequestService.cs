/*
 * Sends requests to a controller URL with parameters and runs the requests pending in its queue.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.Services
{
    public interface IRequestService : IMvvmService
    {
        void ExecutePendingRequestsInQueue();
        void Request(string strControllerUrl, RequestAction eDownloadMethod, params CRequestParam[] arrParams);
    }
}
