/*
 * Local data store contract for the app's models. Generic methods load, save, update, reload and
 * delete CBaseModel types, with variants that also cover child objects. Further queries handle
 * navigation items, live news stories and images, ePaper issues, pages, print stories, videos and
 * supplements. The interface also declares parameterless Init and Close methods and a LoggedIn
 * check.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    public interface IDataService : IMvvmService
    {
        /// <summary>
        /// The new() constraint lets an implementation create TModel instances itself, and every
        /// generic load method declares it.
        /// </summary>
        TModel LoadFirst<TModel>() where TModel : CBaseModel, new();
        TModel LoadFirstWithChildren<TModel>() where TModel : CBaseModel, new();
        /// <summary>
        /// There are two Load overloads: one takes an integer id for CBaseModel types, the other
        /// takes a string id for CExternalModel types.
        /// </summary>
        TModel Load<TModel>(int kId) where TModel : CBaseModel, new();
        TExtModel Load<TExtModel>(string strGuid) where TExtModel : CExternalModel, new();
        /// <summary>
        /// LoadAll, the single-value LoadWithFilter and LoadWithFilterList require only a class
        /// implementing IModel, so they also accept IModel types outside the CBaseModel hierarchy.
        /// </summary>
        List<TModel> LoadAll<TModel>() where TModel : class, IModel, new();
        /// <summary>
        /// A filter comes either as a LINQ expression or as an attribute name with one or several
        /// values. The object-list and int-list overloads differ only in the element type of the
        /// value list.
        /// </summary>
        List<TModel> LoadWithFilter<TModel>(Expression<System.Func<TModel, bool>> oPredicate) where TModel : CBaseModel, new();
        List<TModel> LoadWithFilter<TModel>(string strFilterAttrName, List<object> oFilterValues) where TModel : CBaseModel, new();
        List<TModel> LoadWithFilter<TModel>(string strFilterAttrName, List<int> oFilterValues) where TModel : CBaseModel, new();
        List<T> LoadWithFilter<T>(string strFilterAttrName, object oFilterValue) where T : class, IModel, new();
        /// <summary>
        /// Here the filter values arrive as a single string rather than as a list.
        /// </summary>
        List<T> LoadWithFilterList<T>(string strFilterAttrName, string strFilterValueList) where T : class, IModel, new();
        /// <summary>
        /// Takes an attribute name and a list of values to exclude, mirroring the list-based
        /// LoadWithFilter.
        /// </summary>
        List<TModel> LoadWithExcludeFilter<TModel>(string strFilterAttrName, List<object> oExludeValues) where TModel : CBaseModel, new();
        TModel LoadWithChildren<TModel>(int kId) where TModel : CBaseModel, new();
        List<TModel> LoadAllWithChildren<TModel>() where TModel : CBaseModel, new();
        /// <summary>
        /// The bulk insert, update and insert-or-replace methods need no new() constraint, because
        /// they only receive existing instances.
        /// </summary>
        void InsertAll<TModel>(List<TModel> oModelList) where TModel : CBaseModel;
        void UpdateAll<TModel>(List<TModel> oModelList) where TModel : CBaseModel;
        void InsertOrReplaceAll<TModel>(List<TModel> oModelList) where TModel : CBaseModel;
        /// <summary>
        /// Returns a nullable int, while SaveWithChildren returns a plain int.
        /// </summary>
        int? Save<TModel>(TModel oModel) where TModel : CBaseModel, new();
        /// <summary>
        /// The bDeleteAll flag is passed together with the list to save.
        /// </summary>
        void SaveAll<TModel>(List<TModel> oModelList, bool bDeleteAll) where TModel : CBaseModel, new();
        int SaveWithChildren<TModel>(TModel oObject) where TModel : CBaseModel;
        void SaveAllWithChildren<TModel>(List<TModel> oModelList) where TModel : CBaseModel;
        /// <summary>
        /// UpdateNonSerializable accepts only CExternalModel types, either one instance or a list.
        /// </summary>
        void UpdateNonSerializable<TExtModel>(TExtModel oExtModel) where TExtModel : CExternalModel, new();
        void UpdateNonSerializable<TExtModel>(List<TExtModel> oExtModelList) where TExtModel : CExternalModel, new();
        /// <summary>
        /// Reload takes existing instances, one or a list, and returns nothing.
        /// </summary>
        void Reload<TModel>(TModel oModel) where TModel : CBaseModel, new();
        void Reload<TModel>(List<TModel> oModelList) where TModel : CBaseModel, new();
        void Delete<TModel>(TModel oModel) where TModel : CBaseModel;
        void Delete<TModel>(List<TModel> oModelList) where TModel : CBaseModel;
        /// <summary>
        /// DeleteAll constrains TModel only to IModel, with no class or new() requirement.
        /// </summary>
        void DeleteAll<TModel>() where TModel : IModel;
        void DeleteWithFilter<TModel>(string strFilterAttrName, object oFilterValue) where TModel : CBaseModel;
        void DeleteWithFilter<TModel>(string strFilterAttrName, List<object> oFilterValues) where TModel : CBaseModel;
        void DeleteWithChildren<TModel>(TModel oModel) where TModel : CBaseModel;
        void DeleteAllWithChildren<TModel>() where TModel : CBaseModel, new();
        void Init();
        void Close();

        /// <summary>
        /// Navigation items are loaded relative to a parent item, and bLoadChildren decides whether
        /// their children are loaded as well.
        /// </summary>
        List<CNavItem> LoadNavItems(CNavItem oParentItem, bool bLoadChildren);
        void DeleteNavItem(CNavItem oDeleteNavItem);
        List<CNavItem> GetActiveNavItems();
        void UpdateActiveNavSubItems(List<int> oSubNavItemIds);
        void UpdateNotifyState(List<int> oNavItemIds);
        /// <summary>
        /// The story image loaders return nothing, whereas GetLiveNewsStoriesMainImageList returns
        /// CImage objects for a list of story ids.
        /// </summary>
        void LoadLiveNewsStoryImageList(List<CLiveNewsStory> oLiveNewsStoryList, List<ImageType> oImageTypesToLoad);
        void LoadLiveNewsStoryMainImageList(List<CLiveNewsStory> oLiveNewsStoryList);
        List<CImage> GetLiveNewsStoriesMainImageList(List<int> oLiveNewsStoryIdList);
        void LoadStoryImageList(CStory oStory, List<ImageType> oImagesTypesToLoad);
        List<CLiveNewsStory> LoadTopicStories(CTopic oTopic);
        /// <summary>
        /// The bPersonal flag selects which live news page id is returned.
        /// </summary>
        int LoadLiveNewsPageId(bool bPersonal);
        List<CLiveNewsStory> GetLiveNewsStoriesWithoutImage(List<CLiveNewsStory> oLiveNewsStoryList);
        List<CPage> GetIssuePages(int kIssueId);
        CIssue GetIssueByEditionAndPubDate(int kEditionId, System.DateTime dtmPubDate);
        /// <summary>
        /// Takes a start DateTime; GetIssueByEditionAndPubDate instead pairs an edition id with a
        /// publication date.
        /// </summary>
        List<CIssue> GetDownloadedIssues(System.DateTime dtmStartAt);
        CPageOnIssue GetPageOnIssue(int kIssueId, int kPageId);
        List<CPageOnIssue> GetPageOnIssues(int kIssueId, List<int> oPageIds);
        List<CPrintStory> LoadPrintStoryList(int kIssueId, List<ImageType> oImageTypesToLoad);
        List<CPrintStoryInfo> LoadIssuePrintStoryInfoList(int kIssueId, ImageType eImageType);
        void LoadPagePrintStoryInfoList(int kPageId, List<CPrintStoryInfo> oPrintStoryInfoList, ImageType eImageType);
        List<CImage> GetOnPageImages(int kPageId);
        List<CIssue> LoadIssueByAccess(bool bHasAccess);
        List<CPage> LoadPageList(List<int> oPageIds);
        List<CPage> LoadValidThumbPages();
        /// <summary>
        /// Takes an FDLogType as the child log type and returns a list of ids.
        /// </summary>
        List<int> LoadOnPageIds(FDLogType eChildLogType);
        List<CVideo> LoadPrintStoryVideos(int kPrintStoryId);
        void SaveStory(CStory oStory);
        int? SaveSupplement(ISupplement oSupplement);
        void DeleteSupplement(ISupplement oSupplement);
        List<ISupplement> LoadSupplements(int kIssueId);
        bool LoggedIn();
    }
}
