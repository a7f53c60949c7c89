/*
 * REST download contract. Each request names a controller URL, an action and its parameters, can
 * check the access token, and answers through success, discard and error callbacks; it returns a
 * Task of int. EPaper requests add edition and ePaper ids, and priorities can be adjusted
 * afterwards.
 */
using System;
using System.Threading.Tasks;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    public interface IRestService : IMvvmService
    {
        long MaxParallelDownloads { get; set;  }
        /// <summary>
        /// OnSuccess receives the typed download item, OnDiscard receives the RequestAction, and
        /// OnError receives a string.
        /// </summary>
        Task<int> Request<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eDownloadMethod, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams);
        /// <summary>
        /// The longer overload adds a priority, the mobile download mode allowed for the request,
        /// and a no-cache flag.
        /// </summary>
        Task<int> Request<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eDownloadMethod, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams);
        Task<int> EPaperRequest<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kEPaperId, bool bCheckAccessToken, RequestAction eDownloadMethod, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams);
        Task<int> EPaperRequest<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kEPaperId, bool bCheckAccessToken, RequestAction eDownloadMethod, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams);
        /// <summary>
        /// One priority adjustment takes the current edition and issue ids;
        /// AdjustDownloadTypePriorities instead takes a live news mode flag.
        /// </summary>
        void AdjustEPaperPriorities(int kCurrentEditionId, int kCurrentIssueId);
        void AdjustDownloadTypePriorities(bool bLiveNewsMode);
    }
}
