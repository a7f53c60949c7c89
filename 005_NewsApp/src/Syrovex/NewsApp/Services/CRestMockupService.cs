using Syrovex.NewsApp.Api;
using System.IO;
using System.Threading.Tasks;
using System.Reflection;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// Mockup Rest-Service for UITest builds
    /// </summary>
    public class CRestMockupService : IRestService, IMvvmService
    {
        /// <summary>
        /// Kept only in memory for the lifetime of this instance. Entries from all users share one
        /// list and are told apart by UserGuid.
        /// </summary>
        private List<CWatchlistItem> m_oWatchlist = new List<CWatchlistItem>();

        private const string c_strDummyDataDir = "Syrovex.NewsApp.Mockup.";
        public long MaxParallelDownloads { get; set; } = 4;

        public CRestMockupService()
        {
            // Mockup service used only in UITest-builds
#if !UITEST
            throw new NotSupportedException("CRestMockupService is only available in UITest builds.");
#endif
        }

        public async Task<CRequestData<string>> Ping(string strControllerUrl)
        {
            return await Task.Run(() => {
                CRequestData<string> oPingResult = new CRequestData<string> {
                    Caption = "PING",
                    Message = "PING OK",
                    Content = "PING OK"
                };
                oPingResult.SetResult(RequestResult.Succeeded);
                return oPingResult;
            });
        }

        public async Task<int> Request<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eDownloadMethod, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            // Priority, download mode and no-cache flag are derived from the action. This service
            // accepts them but does not act on them.
            return await Request<TDownloadItem>(oLoginService, strControllerUrl, bCheckAccessToken, eDownloadMethod, eDownloadMethod.GetPriority(), eDownloadMethod.AllowOnDownloadMode(), eDownloadMethod.IsNoCache(), OnSuccess, OnDiscard, OnError, arrParams);
        }
        public async Task<int> Request<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, bool bCheckAccessToken, RequestAction eAction, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            TDownloadItem oDownloadItem = default(TDownloadItem);

            await Task.Run(() => {
                try 
                {
                    // Actions with no case below leave oDownloadItem at its default, and OnSuccess
                    // is still invoked with that default.
                    switch(eAction)
                    {
                        // LiveNews
                        case RequestAction.LiveNewsStories:
                        case RequestAction.LiveNewsLocalities:
                        case RequestAction.LiveNewsSections:
                            oDownloadItem = GetDummyDataFromDisk<TDownloadItem>(eAction, arrParams);
                            break;

                        // Watchlist
                        case RequestAction.WatchList:
                            oDownloadItem = WatchList<TDownloadItem>(eAction, arrParams);
                            break;

                        case RequestAction.AddToWatchList:
                            oDownloadItem = AddToWatchList<TDownloadItem>(eAction, arrParams);
                            break;

                        case RequestAction.RemoveFromWatchList:
                            oDownloadItem = RemoveFromWatchList<TDownloadItem>(eAction, arrParams);
                            break;

                        // LiveNews-Image
                        case RequestAction.NewsAppImage:

                        // E-Paper
                        case RequestAction.EPaperEditions:
                        case RequestAction.EPaperIssues:
                        case RequestAction.EPaperIssue:
                        case RequestAction.EPaperIssueThumb:
                        case RequestAction.EPaperSupplementThumb:
                        case RequestAction.EPaperSupplementPage:
                        case RequestAction.EPaperPages:
                        case RequestAction.EPaperPageImage:
                        case RequestAction.EPaperOnPage:

                        // Print-OnDemand
                        case RequestAction.EPaperPrintStoryPic:

                            // All actions falling through to here, NewsAppImage included, read a
                            // bundled resource. TDownloadItem decides whether it is raw bytes or a
                            // JSON payload.
                            oDownloadItem = GetDummyDataFromDisk<TDownloadItem>(eAction, arrParams);
                            break;

                        case RequestAction.Ping:
                            // Blocks on the Ping task inside the worker task. The cast succeeds
                            // only when TDownloadItem is string.
                            oDownloadItem = (TDownloadItem)(object)Ping("").Result.Content; 
                            break;

                        case RequestAction.IsActive:
                            oDownloadItem = (TDownloadItem)(object)new CCheckSessionGuid(){sessionActive = true, success = true};
                            break;
                        case RequestAction.Deactivate:
                            oDownloadItem = (TDownloadItem)(object)"Successfully logged out.";
                            break;

                        #region not used for live news
                        case RequestAction.Undefined: break;

                        case RequestAction.Configuration: break;
                        case RequestAction.PrintStoryXsl: break;
 
                        case RequestAction.LiveNewsStory: break;
                        case RequestAction.LiveNewsStoryUrl: break;
                        case RequestAction.LiveNewsTopics: break;                        
                        case RequestAction.LiveNewsUserPersonalization: break;
                        case RequestAction.SetLiveNewsUserPersonalization: break;
                        case RequestAction.SearchInternetTags: break;

                        case RequestAction.Modules: break;
                        case RequestAction.SetModule: break;
                        case RequestAction.UpdateUserClient: break;
                        case RequestAction.MayUseEPaper: break;

                        case RequestAction.LiveNewsImages: break;

                        case RequestAction.EPaperIssueAccess: break;                        
                        case RequestAction.EPaperIssueThumbs: break;
                        case RequestAction.SupplementThumb: break;
                        case RequestAction.SupplementPdf: break;
                                                
                        case RequestAction.EPaperExpiredPages: break;
                        case RequestAction.EPaperExpiredPageIds: break;

                        case RequestAction.ModifiedIssuePages: break;

                        case RequestAction.EPaperPageThumbs: break;
                        case RequestAction.EPaperPageListThumbs: break;

                        case RequestAction.PageJpg2Pdf: break;

                        #region Purchase Backup / Restore
                        case RequestAction.BackupPurchasedIssues: break;
                        case RequestAction.RestorePurchasedIssues: break;
                        #endregion // Purchase Backup / Restore
                        #endregion // not used for live news
                    }
                    OnSuccess?.Invoke(oDownloadItem);
                }
                catch(Exception oEx)
                {
                    // Exceptions are only logged, so a failed lookup never reaches OnSuccess.
                    CNewsTool.WriteLine(oEx.ToString(), false, "Request");
                }
            });
            // Next(1,9999) yields 1 to 9998, and ids may repeat between calls.
            return new System.Random().Next(1,9999); // No cache control in mockup service, just return a random queue-id
        }

        public async Task<int> EPaperRequest<TDownloadItem>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kEPaperId, bool bCheckAccessToken, RequestAction eDownloadMethod, Action<TDownloadItem> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            return await EPaperRequest<TDownloadItem>(oLoginService, strControllerUrl, kEditionId, kEPaperId, bCheckAccessToken, eDownloadMethod, eDownloadMethod.GetPriority(), eDownloadMethod.AllowOnDownloadMode(), eDownloadMethod.IsNoCache(), OnSuccess, OnDiscard, OnError, arrParams);
        }
        public async Task<int> EPaperRequest<TContent>(ILoginService oLoginService, string strControllerUrl, int kEditionId, int kIssueId, bool bCheckAccessToken, RequestAction eAction, int nPriority, MobileDownloadMode eAllowOnDownloadMode, bool bNoCache, Action<TContent> OnSuccess, Action<RequestAction> OnDiscard, Action<string> OnError, params CRequestParam[] arrParams)
        {
            // The edition and issue ids are not passed on, so resource lookup depends only on
            // arrParams.
            return await Request(oLoginService, strControllerUrl, bCheckAccessToken, eAction, nPriority, eAllowOnDownloadMode, bNoCache, OnSuccess, OnDiscard, OnError, arrParams);
        }
        public void AdjustEPaperPriorities(int kCurrentEditionId, int kCurrentIssueId)
        {

        }
        public void AdjustDownloadTypePriorities(bool bLiveNewsMode)
        {

        }


        [DataContract]
        private class CWatchlistItem
        {
            /// <summary>
            /// Only StoryId is serialized, so the per-user key never appears in watchlist output.
            /// </summary>
            [IgnoreDataMember]
            public string UserGuid { get; set; } = string.Empty;
            
            [DataMember]
            public CStoryId StoryId { get; set; } = new CStoryId();

            public CWatchlistItem(string strUserGuid, FDLogType eStoryType, int kStoryId)
            {
                UserGuid = strUserGuid;
                StoryId.LogType = eStoryType;
                StoryId.Id = kStoryId;
            }
        }

        private TDownloadItem WatchList<TDownloadItem>(RequestAction eAction, CRequestParam[] arrParams)
        {
            // Parameter keys are matched case-insensitively by lowering them before comparing.
            string strUserGuid = arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("struserguid")).Value;
            // ToList builds a new list on each call. The CStoryId objects in it are the same ones
            // held in m_oWatchlist.
            return (TDownloadItem)(object)m_oWatchlist.Where(oItem => oItem.UserGuid.Equals(strUserGuid)).Select(oItem => oItem.StoryId).ToList();
        }
        private TDownloadItem AddToWatchList<TDownloadItem>(RequestAction eAction, CRequestParam[] arrParams)
        {
            TDownloadItem oDownloadItem = default(TDownloadItem);
            string strUserGuid = arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("struserguid")).Value;
            FDLogType eLogType;
            // A missing or unparsable value leaves the enum and the int at 0, and the entry is
            // still added. Adding the same story twice stores it twice.
            Enum.TryParse<FDLogType>(arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("estorylogtype")).Value, out eLogType); 
            int kStoryId;
            int.TryParse(arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("kstoryid")).Value, out kStoryId);
            
            m_oWatchlist.Add(new CWatchlistItem(strUserGuid, eLogType, kStoryId));
            // default(TDownloadItem) boxes to a bool only when TDownloadItem is bool. Reference
            // types give null here, so they return null.
            if(oDownloadItem is bool)
            {
                oDownloadItem = (TDownloadItem)(object)true;
            }
            return oDownloadItem;
        }
        private TDownloadItem RemoveFromWatchList<TDownloadItem>(RequestAction eAction, CRequestParam[] arrParams)
        {
            int kStoryId;
            FDLogType eLogType;
            TDownloadItem oDownloadItem = default(TDownloadItem);
            
            string strUserGuid = arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("struserguid")).Value;
            Enum.TryParse<FDLogType>(arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("estorylogtype")).Value, out eLogType); 
            int.TryParse(arrParams.FirstOrDefault(oParam => oParam.Key.ToLower().Equals("kstoryid")).Value, out kStoryId);
            
            // Removes every entry matching user, type and id, so duplicates added earlier go
            // together.
            int nRemoveCount = m_oWatchlist.RemoveAll(oItem => oItem.StoryId.Id == kStoryId && oItem.StoryId.LogType == eLogType && oItem.UserGuid == strUserGuid);
            if(oDownloadItem is bool)
            {
                oDownloadItem = (TDownloadItem)(object)(nRemoveCount > 0);
            }
            return oDownloadItem;
        }

        private TDownloadItem GetDummyDataFromDisk<TDownloadItem>(RequestAction eDownloadMethod, CRequestParam[] arrParams) 
        {
            // The requested result type picks the resource kind: byte[] loads a binary file,
            // anything else a JSON envelope.
            if(typeof(TDownloadItem) == typeof(byte[]))
            {
                return GetDummyContent<TDownloadItem>(eDownloadMethod, arrParams);
            }
            else
            {
                return GetDummyJson<TDownloadItem>(eDownloadMethod, arrParams);
            }
        }
        private TContent GetDummyJson<TContent>(RequestAction eAction, CRequestParam[] arrParams)
        {
            TContent oResult = default(TContent);
            // Only parameter values are used, in the given order, and keys are ignored. For
            // EPaperIssues with values "12" and "345", this builds
            // "Syrovex.NewsApp.Mockup.EPaperIssues_12_345.json".
            string strParamHash = string.Join("_", arrParams.Select(p => p.Value).ToList());
            string strJsonFilename = $"{c_strDummyDataDir}{eAction.ToString()}{((strParamHash.Length>0)?"_"+strParamHash : string.Empty)}.json";
            // Falls back to the parameterless resource, for example
            // "Syrovex.NewsApp.Mockup.EPaperIssues.json".
            if(FileExistsInAssembly(strJsonFilename) == false)
            {
                strJsonFilename = $"{c_strDummyDataDir}{eAction.ToString()}.json";
            }
    
            string json = string.Empty;
            // If neither resource exists, the stream is null and the StreamReader constructor
            // throws. Request then logs the exception.
            using (var sr = new StreamReader(LoadFileFromAssembly(strJsonFilename)))
            {
                json = sr.ReadToEnd();
            }
            if(string.IsNullOrEmpty(json) == false)
            {
                CRequestData<TContent> oRequestData = new CRequestData<TContent>();
                // The bundled JSON must hold a whole CRequestData envelope, and only its Content
                // is returned.
                oRequestData = JsonConvert.DeserializeObject<CRequestData<TContent>>(json);
                oRequestData.SetResult(RequestResult.Succeeded);
                oResult = oRequestData.Content;
            }
            return oResult;
        }
        private TContent GetDummyContent<TContent>(RequestAction eAction, CRequestParam[] arrParams)
        {
            string strFileExt = "jpg";
            // An "nimagetype" value of "9", or any supplement page, switches the lookup to a pdf
            // resource. Everything else is looked up as jpg.
            if(arrParams.Any(oParam => oParam.Key.ToLower().Equals("nimagetype") && oParam.Value.Equals("9")) || eAction == RequestAction.EPaperSupplementPage) {
                strFileExt = "pdf";
            }
            string strParamHash = string.Join("_", arrParams.Select(p => p.Value).ToList());
            // Uses the same naming and fallback as the JSON lookup. For EPaperPageImage with
            // values "7" and "9", this builds "Syrovex.NewsApp.Mockup.EPaperPageImage_7_9.pdf".
            string strFilename = $"{c_strDummyDataDir}{eAction.ToString()}{((strParamHash.Length>0)?"_"+strParamHash : string.Empty)}.{strFileExt}";
            if(FileExistsInAssembly(strFilename) == false)
            {
                strFilename = $"{c_strDummyDataDir}{eAction.ToString()}.{strFileExt}";
            }

            using(MemoryStream oMem = new MemoryStream())
            {
                Stream oImageStream = LoadFileFromAssembly(strFilename);
                // When the resource is missing, the stream is null and an empty array is returned.
                oImageStream?.CopyTo(oMem);
    
                var arrData = oMem.ToArray();
                // Convert.ChangeType returns the array unchanged when TContent is byte[], which is
                // the only type routed here.
                return (TContent)Convert.ChangeType(arrData, typeof(TContent));
            }   
        }

        private Stream LoadFileFromAssembly(string strFilename) 
        {
            // Manifest resource names separate folders with dots, so any '/' in a path is mapped
            // to '.'.
            return GetType().GetTypeInfo().Assembly.GetManifestResourceStream(strFilename.Replace('/','.'));
        }
        private bool FileExistsInAssembly(string strFilename)
        {
            // An exact, case-sensitive comparison against the embedded resource names.
            return GetType().GetTypeInfo().Assembly.GetManifestResourceNames().Any(strFile => strFile.Equals(strFilename));
        }
        private CRequestParam[] RemoveParams(CRequestParam[] oParams, params string[] oParamsToRemove)
        {
            return oParams.Where(oParam => oParamsToRemove.Contains(oParam.Key) == false).ToArray();
        }
    }
}
