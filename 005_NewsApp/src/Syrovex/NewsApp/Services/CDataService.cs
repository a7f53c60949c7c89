/*
 * Wraps one sqlite-net connection for all model types: Init opens it (through the platform's
 * ISQLite or a file in local application data) and creates a table for each type in s_arrTables,
 * Close drops it, and all access goes through Db, which throws once it is closed. Most calls hold
 * m_oLock around the connection. Filters that name a column pass through GetColumn, QueryWhere and
 * DeleteWhere, which check the name against the table mapping and bind the values as parameters.
 * Models with child rows (story images, navigation sub items, an issue's pages, page links and
 * supplements) are loaded, saved and deleted together by the WithChildren methods, and
 * UpdateNonSerializable carries app-only fields from stored rows onto fresh server copies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using SQLite;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// The app's local database (SQLite through sqlite-net). The platform's ISQLite opens it; with
    /// none registered it lies in the user's local application data. Filters name a column and take
    /// their values as SQL parameters.
    /// </summary>
    public class CDataService : IDataService
    {
        /// <summary>
        /// The tables Init ensures; sqlite-net's CreateTable keeps an existing table's rows and
        /// adds only missing columns, so Init can run again on a filled database.
        /// </summary>
        private static readonly Type[] s_arrTables =
        {
            typeof(CLiveNewsStory), typeof(CPrintStory), typeof(CPrintStoryInfo), typeof(CTopic), typeof(CImage), typeof(CNavItem),
            typeof(CVideo), typeof(CEdition), typeof(CIssue), typeof(CPage), typeof(CPageOnIssue), typeof(CSupplement), typeof(CLogin),
            typeof(CSettings), typeof(CSystem), typeof(CNewsAppConfiguration), typeof(CInternetTag), typeof(CLiveNewsModule), typeof(CPurchase)
        };

        /// <summary>
        /// Serializes use of the connection across threads and guards the swap of m_oDb in Init and
        /// Close.
        /// </summary>
        private readonly object m_oLock = new object();
        /// <summary>
        /// Null after Close until Init opens a new connection.
        /// </summary>
        private SQLiteConnection m_oDb;

        public CDataService()
        {
            Init();
        }

        #region Connection
        public void Init()
        {
            lock (m_oLock)
            {
                // A connection is opened only when none is open, but the tables are ensured on
                // every call.
                if (m_oDb == null)
                {
                    ISQLite oSQLite = DependencyService.Get<ISQLite>();
                    // FullMutex puts SQLite in serialized mode on this connection, on top of
                    // m_oLock.
                    m_oDb = oSQLite?.DbConnection() ?? new SQLiteConnection(GetDefaultDatabasePath(),
                        SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex);
                }
                foreach (Type tTable in s_arrTables)
                    m_oDb.CreateTable(tTable);
            }
        }

        public void Close()
        {
            lock (m_oLock)
            {
                m_oDb?.Close();
                // After this, Db throws InvalidOperationException until Init reopens the database.
                m_oDb = null;
            }
        }

        private static string GetDefaultDatabasePath()
        {
            // SpecialFolderOption.Create makes the folder if it is missing.
            string strFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(strFolder, AppConstants.SQLiteDatabaseName);
        }

        /// <summary>
        /// Turns a closed database into a clear exception instead of a null reference deep in
        /// sqlite-net.
        /// </summary>
        private SQLiteConnection Db => m_oDb ?? throw new InvalidOperationException("The database is closed.");
        #endregion

        #region SQL helpers
        /// <summary>
        /// The mapped column of a property name; a name the table lacks is refused.
        /// </summary>
        private TableMapping.Column GetColumn(Type tModel, string strAttrName, out TableMapping oMapping)
        {
            oMapping = Db.GetMapping(tModel);
            // The name is tried as a C# property first and then as a column name; anything else
            // throws ArgumentException before SQL is built, and only the mapping's own table and
            // column names reach the statement text.
            return oMapping.FindColumnWithPropertyName(strAttrName) ?? oMapping.FindColumn(strAttrName)
                ?? throw new ArgumentException($"{tModel.Name} has no column {strAttrName}", nameof(strAttrName));
        }

        private List<T> QueryWhere<T>(string strAttrName, string strOperator, IList<object> oValues) where T : new()
        {
            TableMapping.Column oColumn = GetColumn(typeof(T), strAttrName, out TableMapping oMapping);
            // "IN ()" is not valid SQL, so an empty list is answered here: IN matches no row and
            // NOT IN matches every row, as the empty set means.
            if (strOperator.EndsWith("IN") && oValues.Count == 0)
                return strOperator == "IN" ? new List<T>() : Db.Query<T>($"SELECT * FROM \"{oMapping.TableName}\"");
            // Both IN and NOT IN end with "IN" and get one placeholder per value, so three values
            // give "(?,?,?)"; "=" binds a single "?".
            string strValues = strOperator.EndsWith("IN") ? "(" + string.Join(",", oValues.Select(_ => "?")) + ")" : "?";
            lock (m_oLock)
                return Db.Query<T>($"SELECT * FROM \"{oMapping.TableName}\" WHERE \"{oColumn.Name}\" {strOperator} {strValues}", oValues.ToArray());
        }

        private int DeleteWhere<T>(string strAttrName, string strOperator, IList<object> oValues)
        {
            TableMapping.Column oColumn = GetColumn(typeof(T), strAttrName, out TableMapping oMapping);
            // An empty list deletes nothing and returns 0 without running SQL.
            if (oValues.Count == 0)
                return 0;
            // Only "IN" expands to a placeholder list; any other operator binds one value.
            string strValues = strOperator == "IN" ? "(" + string.Join(",", oValues.Select(_ => "?")) + ")" : "?";
            lock (m_oLock)
                return Db.Execute($"DELETE FROM \"{oMapping.TableName}\" WHERE \"{oColumn.Name}\" {strOperator} {strValues}", oValues.ToArray());
        }

        /// <summary>
        /// A null sequence becomes an empty list, so the IN filter built from it matches nothing.
        /// </summary>
        private static List<object> ToObjects<TValue>(IEnumerable<TValue> oValues) => oValues?.Cast<object>().ToList() ?? new List<object>();
        #endregion

        #region Load
        public TModel LoadFirst<TModel>() where TModel : CBaseModel, new()
        {
            // No ORDER BY is given, so which row counts as first is up to SQLite; null when the
            // table is empty.
            lock (m_oLock)
                return Db.Table<TModel>().FirstOrDefault();
        }

        public TModel LoadFirstWithChildren<TModel>() where TModel : CBaseModel, new()
        {
            TModel oModel = LoadFirst<TModel>();
            // LoadChildren matches no case for null, so a missing row yields null without error.
            LoadChildren(oModel);
            return oModel;
        }

        public TModel Load<TModel>(int kId) where TModel : CBaseModel, new()
        {
            // Looks up by primary key; null when no row has that id.
            lock (m_oLock)
                return Db.Find<TModel>(kId);
        }

        public TExtModel Load<TExtModel>(string strGuid) where TExtModel : CExternalModel, new()
        {
            // When several rows share the guid, the first one the query returns is taken.
            return QueryWhere<TExtModel>(nameof(CExternalModel.Guid), "=", new List<object> { strGuid }).FirstOrDefault();
        }

        public List<TModel> LoadAll<TModel>() where TModel : class, IModel, new()
        {
            lock (m_oLock)
                return Db.Table<TModel>().ToList();
        }

        public List<TModel> LoadWithFilter<TModel>(Expression<Func<TModel, bool>> oPredicate) where TModel : CBaseModel, new()
        {
            lock (m_oLock)
                return Db.Table<TModel>().Where(oPredicate).ToList();
        }

        public List<TModel> LoadWithFilter<TModel>(string strFilterAttrName, List<object> oFilterValues) where TModel : CBaseModel, new()
        {
            // A null list counts as empty and so returns no rows.
            return QueryWhere<TModel>(strFilterAttrName, "IN", oFilterValues ?? new List<object>());
        }

        public List<TModel> LoadWithFilter<TModel>(string strFilterAttrName, List<int> oFilterValues) where TModel : CBaseModel, new()
        {
            return QueryWhere<TModel>(strFilterAttrName, "IN", ToObjects(oFilterValues));
        }

        public List<T> LoadWithFilter<T>(string strFilterAttrName, object oFilterValue) where T : class, IModel, new()
        {
            return QueryWhere<T>(strFilterAttrName, "=", new List<object> { oFilterValue });
        }

        public List<T> LoadWithFilterList<T>(string strFilterAttrName, string strFilterValueList) where T : class, IModel, new()
        {
            return QueryWhere<T>(strFilterAttrName, "IN", strFilterValueList.ToSqlObjectList());
        }

        public List<TModel> LoadWithExcludeFilter<TModel>(string strFilterAttrName, List<object> oExludeValues) where TModel : CBaseModel, new()
        {
            // A null or empty exclusion list returns every row.
            return QueryWhere<TModel>(strFilterAttrName, "NOT IN", oExludeValues ?? new List<object>());
        }

        public TModel LoadWithChildren<TModel>(int kId) where TModel : CBaseModel, new()
        {
            TModel oModel = Load<TModel>(kId);
            LoadChildren(oModel);
            return oModel;
        }

        public List<TModel> LoadAllWithChildren<TModel>() where TModel : CBaseModel, new()
        {
            List<TModel> oModels = LoadAll<TModel>();
            // Each model costs its own child queries, and nav items load their whole subtree.
            oModels.ForEach(oModel => LoadChildren(oModel));
            return oModels;
        }

        /// <summary>
        /// The lists a model holds beside its row: a story's images and a navigation item's sub items.
        /// </summary>
        private void LoadChildren(CBaseModel oModel)
        {
            // Stories get images of all types (no type filter) and nav items their full subtree;
            // other model types are returned as they are.
            switch (oModel)
            {
                case CLiveNewsStory oStory:
                    oStory.Images = LoadStoryImages(oStory, null);
                    break;
                case CPrintStory oStory:
                    oStory.Images = LoadStoryImages(oStory, null);
                    break;
                case CNavItem oNavItem:
                    oNavItem.Children = LoadNavItems(oNavItem, true);
                    break;
            }
        }
        #endregion

        #region Save
        public void InsertAll<TModel>(List<TModel> oModelList) where TModel : CBaseModel
        {
            // sqlite-net runs InsertAll in one transaction, so a row whose key already exists
            // throws and none of the rows stay.
            lock (m_oLock)
                Db.InsertAll(oModelList, typeof(TModel));
        }

        public void UpdateAll<TModel>(List<TModel> oModelList) where TModel : CBaseModel
        {
            lock (m_oLock)
                Db.UpdateAll(oModelList);
        }

        public void InsertOrReplaceAll<TModel>(List<TModel> oModelList) where TModel : CBaseModel
        {
            lock (m_oLock)
            {
                // One transaction: either every row is written or none, and the batch avoids a
                // commit per row.
                Db.RunInTransaction(() =>
                {
                    foreach (TModel oModel in oModelList)
                        Db.InsertOrReplace(oModel, typeof(TModel));
                });
            }
        }

        public int? Save<TModel>(TModel oModel) where TModel : CBaseModel, new()
        {
            if (oModel == null)
                return null;
            lock (m_oLock)
                Db.InsertOrReplace(oModel, typeof(TModel));
            // Returns the model's Id as it stands after the write.
            return oModel.Id;
        }

        public void SaveAll<TModel>(List<TModel> oModelList, bool bDeleteAll) where TModel : CBaseModel, new()
        {
            lock (m_oLock)
            {
                Db.RunInTransaction(() =>
                {
                    // With bDeleteAll the table holds exactly the given list afterwards; a failure
                    // rolls the delete back too.
                    if (bDeleteAll)
                        Db.DeleteAll<TModel>();
                    foreach (TModel oModel in oModelList)
                        Db.InsertOrReplace(oModel, typeof(TModel));
                });
            }
        }

        public int SaveWithChildren<TModel>(TModel oObject) where TModel : CBaseModel
        {
            lock (m_oLock)
            {
                // The runtime type picks the table here, unlike Save, so a model passed as a base
                // type still lands in its own table.
                Db.InsertOrReplace(oObject, oObject.GetType());
                switch (oObject)
                {
                    case CLiveNewsStory oStory:
                        // Only images in the list are written; stored images missing from it are
                        // left in the table.
                        oStory.Images.ForEach(oImage => Db.InsertOrReplace(oImage));
                        break;
                    case CPrintStory oStory:
                        oStory.Images.ForEach(oImage => Db.InsertOrReplace(oImage));
                        break;
                    case CNavItem oNavItem:
                        // Only the direct sub items are written, not their own sub items.
                        oNavItem.Children.ForEach(oChild => Db.InsertOrReplace(oChild));
                        break;
                }
            }
            return oObject.Id;
        }

        public void SaveAllWithChildren<TModel>(List<TModel> oModelList) where TModel : CBaseModel
        {
            oModelList.ForEach(oModel => SaveWithChildren(oModel));
        }

        public void SaveStory(CStory oStory)
        {
            lock (m_oLock)
                Db.InsertOrReplace(oStory, oStory.GetType());
        }

        public int? SaveSupplement(ISupplement oSupplement)
        {
            if (oSupplement == null)
                return null;
            // A CSupplement is stored as is; any other ISupplement is copied field by field into a
            // new CSupplement row.
            CSupplement oRow = oSupplement as CSupplement ?? new CSupplement
            {
                Id = oSupplement.Id, IssueId = oSupplement.IssueId, Name = oSupplement.Name, Date = oSupplement.Date, Size = oSupplement.Size,
                HasAccess = oSupplement.HasAccess, NoAccessMessage = oSupplement.NoAccessMessage, ThumbPath = oSupplement.ThumbPath,
                Path = oSupplement.Path, Downloaded = oSupplement.Downloaded, Permanent = oSupplement.Permanent,
                Enabled = oSupplement.Enabled, Checked = oSupplement.Checked
            };
            return Save(oRow);
        }

        /// <summary>
        /// Takes the app's own state (the members a server copy does not carry) from the stored row
        /// of the same id, or else of the same guid.
        /// </summary>
        public void UpdateNonSerializable<TExtModel>(TExtModel oExtModel) where TExtModel : CExternalModel, new()
        {
            if (oExtModel == null)
                return;
            // The id is tried first, then the guid, so a server copy whose local id is unknown
            // still finds its stored row by guid.
            TExtModel oStored = Load<TExtModel>(oExtModel.Id) ?? (string.IsNullOrEmpty(oExtModel.Guid) ? null : Load<TExtModel>(oExtModel.Guid));
            if (oStored == null)
                return;
            // The copied members are those kept in the table but skipped in JSON: JsonIgnore
            // present and sqlite-net's Ignore absent.
            foreach (PropertyInfo oProperty in typeof(TExtModel).GetProperties()
                .Where(oProperty => oProperty.CanWrite && oProperty.GetCustomAttribute<JsonIgnoreAttribute>() != null && oProperty.GetCustomAttribute<IgnoreAttribute>() == null))
            {
                // Stored values overwrite the server copy's values, defaults included.
                oProperty.SetValue(oExtModel, oProperty.GetValue(oStored));
            }
        }

        public void UpdateNonSerializable<TExtModel>(List<TExtModel> oExtModelList) where TExtModel : CExternalModel, new()
        {
            oExtModelList?.ForEach(oModel => UpdateNonSerializable(oModel));
        }

        /// <summary>
        /// Overwrites the model's columns with the stored row; a model with no row stays as it is.
        /// </summary>
        public void Reload<TModel>(TModel oModel) where TModel : CBaseModel, new()
        {
            TModel oStored = oModel == null ? null : Load<TModel>(oModel.Id);
            if (oStored == null)
                return;
            // Every mapped column is copied, the key included, so the object ends up equal to its
            // row.
            foreach (TableMapping.Column oColumn in Db.GetMapping<TModel>().Columns)
                oColumn.SetValue(oModel, oColumn.GetValue(oStored));
        }

        public void Reload<TModel>(List<TModel> oModelList) where TModel : CBaseModel, new()
        {
            oModelList?.ForEach(oModel => Reload(oModel));
        }
        #endregion

        #region Delete
        public void Delete<TModel>(TModel oModel) where TModel : CBaseModel
        {
            lock (m_oLock)
                Db.Delete(oModel.Id, Db.GetMapping(oModel.GetType()));
        }

        public void Delete<TModel>(List<TModel> oModelList) where TModel : CBaseModel
        {
            oModelList.ForEach(oModel => Delete(oModel));
        }

        public void DeleteAll<TModel>() where TModel : IModel
        {
            lock (m_oLock)
                Db.DeleteAll(Db.GetMapping(typeof(TModel)));
        }

        public void DeleteWithFilter<TModel>(string strFilterAttrName, object oFilterValue) where TModel : CBaseModel
        {
            DeleteWhere<TModel>(strFilterAttrName, "=", new List<object> { oFilterValue });
        }

        public void DeleteWithFilter<TModel>(string strFilterAttrName, List<object> oFilterValues) where TModel : CBaseModel
        {
            DeleteWhere<TModel>(strFilterAttrName, "IN", oFilterValues ?? new List<object>());
        }

        public void DeleteWithChildren<TModel>(TModel oModel) where TModel : CBaseModel
        {
            // Child rows go first and the model itself last; an issue's children are only its
            // pages, page links and supplements, and files on disk are not touched.
            switch (oModel)
            {
                case CStory oStory:
                    // Removes every image whose StoryId equals the story's id.
                    DeleteWhere<CImage>(nameof(CImage.StoryId), "=", new List<object> { oStory.Id });
                    break;
                case CNavItem oNavItem:
                    // Each direct sub item deletes its own subtree before itself, so the whole
                    // tree goes.
                    LoadNavItems(oNavItem, false).ForEach(oChild => DeleteWithChildren(oChild));
                    break;
                case CIssue oIssue:
                    DeleteWhere<CPage>(nameof(CPage.IssueId), "=", new List<object> { oIssue.Id });
                    DeleteWhere<CPageOnIssue>(nameof(CPageOnIssue.IssueId), "=", new List<object> { oIssue.Id });
                    DeleteWhere<CSupplement>(nameof(CSupplement.IssueId), "=", new List<object> { oIssue.Id });
                    break;
            }
            Delete(oModel);
        }

        public void DeleteAllWithChildren<TModel>() where TModel : CBaseModel, new()
        {
            // Loads every row first, then deletes one model at a time with its children.
            LoadAll<TModel>().ForEach(oModel => DeleteWithChildren(oModel));
        }

        public void DeleteSupplement(ISupplement oSupplement)
        {
            if (oSupplement != null)
                DeleteWhere<CSupplement>(nameof(CSupplement.Id), "=", new List<object> { oSupplement.Id });
        }
        #endregion

        #region Live news
        public List<CNavItem> LoadNavItems(CNavItem oParentItem, bool bLoadChildren)
        {
            // A null parent queries ParentId 0, the top level; the sort by Sort happens in memory
            // after the query.
            List<CNavItem> oItems = QueryWhere<CNavItem>(nameof(CNavItem.ParentId), "=", new List<object> { oParentItem?.Id ?? 0 })
                .OrderBy(oItem => oItem.Sort).ToList();
            if (bLoadChildren)
                oItems.ForEach(oItem => oItem.Children = LoadNavItems(oItem, true));
            return oItems;
        }

        public void DeleteNavItem(CNavItem oDeleteNavItem)
        {
            if (oDeleteNavItem != null)
                DeleteWithChildren(oDeleteNavItem);
        }

        public List<CNavItem> GetActiveNavItems()
        {
            // Active items from every level, in Sort order.
            return QueryWhere<CNavItem>(nameof(CNavItem.Active), "=", new List<object> { true }).OrderBy(oItem => oItem.Sort).ToList();
        }

        /// <summary>
        /// The given sub items become active and every other sub item inactive.
        /// </summary>
        public void UpdateActiveNavSubItems(List<int> oSubNavItemIds)
        {
            lock (m_oLock)
            {
                Db.RunInTransaction(() =>
                {
                    // Top-level items (ParentId 0) keep their flag; with ids [5, 9] only sub items
                    // 5 and 9 end up active.
                    foreach (CNavItem oItem in Db.Table<CNavItem>().Where(oItem => oItem.ParentId != 0).ToList())
                    {
                        oItem.Active = oSubNavItemIds.Contains(oItem.Id);
                        Db.Update(oItem);
                    }
                });
            }
        }

        public void UpdateNotifyState(List<int> oNavItemIds)
        {
            lock (m_oLock)
            {
                Db.RunInTransaction(() =>
                {
                    // Every item at every level is rewritten: Notify is true only for the listed
                    // ids.
                    foreach (CNavItem oItem in Db.Table<CNavItem>().ToList())
                    {
                        oItem.Notify = oNavItemIds.Contains(oItem.Id);
                        Db.Update(oItem);
                    }
                });
            }
        }

        private List<CImage> LoadStoryImages(CStory oStory, List<ImageType> oImageTypes)
        {
            // Images must match the story id and the story's log type, so rows of another story
            // kind with the same id are left out; a null type list keeps every type.
            return QueryWhere<CImage>(nameof(CImage.StoryId), "=", new List<object> { oStory.Id })
                .Where(oImage => oImage.LogType == oStory.GetLogType() && (oImageTypes == null || oImageTypes.Contains(oImage.ImageType))).ToList();
        }

        public void LoadLiveNewsStoryImageList(List<CLiveNewsStory> oLiveNewsStoryList, List<ImageType> oImageTypesToLoad)
        {
            oLiveNewsStoryList.ForEach(oStory => oStory.Images = LoadStoryImages(oStory, oImageTypesToLoad));
        }

        public void LoadLiveNewsStoryMainImageList(List<CLiveNewsStory> oLiveNewsStoryList)
        {
            List<CImage> oMainImages = GetLiveNewsStoriesMainImageList(oLiveNewsStoryList.Select(oStory => oStory.Id).ToList());
            // One query serves all stories, then the images are grouped in memory; a story with no
            // main image gets an empty list, replacing any images it held.
            oLiveNewsStoryList.ForEach(oStory => oStory.Images = oMainImages.Where(oImage => oImage.StoryId == oStory.Id).ToList());
        }

        public List<CImage> GetLiveNewsStoriesMainImageList(List<int> oLiveNewsStoryIdList)
        {
            return LoadWithFilter<CImage>(nameof(CImage.StoryId), oLiveNewsStoryIdList)
                .Where(oImage => oImage.IsMainImage && oImage.LogType == FDLogType.WebStory).ToList();
        }

        public void LoadStoryImageList(CStory oStory, List<ImageType> oImagesTypesToLoad)
        {
            List<CImage> oImages = LoadStoryImages(oStory, oImagesTypesToLoad);
            // Other CStory kinds load their images but keep none of them.
            if (oStory is CLiveNewsStory oLiveNewsStory)
                oLiveNewsStory.Images = oImages;
            else if (oStory is CPrintStory oPrintStory)
                oPrintStory.Images = oImages;
        }

        public List<CLiveNewsStory> LoadTopicStories(CTopic oTopic)
        {
            return QueryWhere<CLiveNewsStory>(nameof(CLiveNewsStory.TopicId), "=", new List<object> { oTopic?.Id ?? Values.InvalidId });
        }

        /// <summary>
        /// The live-news start pages are the first two top-level navigation items: the personal
        /// page first, the general one second; InvalidId when there is none.
        /// </summary>
        public int LoadLiveNewsPageId(bool bPersonal)
        {
            List<CNavItem> oPages = LoadNavItems(null, false);
            // Top-level items come sorted by Sort, so with two of them the personal page is the
            // lower Sort; with one item the general page is InvalidId.
            int nIndex = bPersonal ? 0 : 1;
            return oPages.Count > nIndex ? oPages[nIndex].Id : Values.InvalidId;
        }

        public List<CLiveNewsStory> GetLiveNewsStoriesWithoutImage(List<CLiveNewsStory> oLiveNewsStoryList)
        {
            HashSet<int> oWithImage = GetLiveNewsStoriesMainImageList(oLiveNewsStoryList.Select(oStory => oStory.Id).ToList())
                .Select(oImage => oImage.StoryId).ToHashSet();
            // Stories whose ids have no main web-story image.
            return oLiveNewsStoryList.Where(oStory => !oWithImage.Contains(oStory.Id)).ToList();
        }
        #endregion

        #region E-paper
        public List<CPage> GetIssuePages(int kIssueId)
        {
            // Pages come back in PageNo order.
            return QueryWhere<CPage>(nameof(CPage.IssueId), "=", new List<object> { kIssueId }).OrderBy(oPage => oPage.PageNo).ToList();
        }

        public CIssue GetIssueByEditionAndPubDate(int kEditionId, DateTime dtmPubDate)
        {
            return QueryWhere<CIssue>(nameof(CIssue.EditionId), "=", new List<object> { kEditionId })
                .FirstOrDefault(oIssue => oIssue.PubDate.Date == dtmPubDate.Date);
        }

        /// <summary>
        /// Downloaded issues published at or after the date.
        /// </summary>
        public List<CIssue> GetDownloadedIssues(DateTime dtmStartAt)
        {
            // Newest first; DateTime.MinValue as the start keeps every downloaded issue.
            return QueryWhere<CIssue>(nameof(CIssue.Downloaded), "=", new List<object> { true })
                .Where(oIssue => oIssue.PubDate >= dtmStartAt).OrderByDescending(oIssue => oIssue.PubDate).ToList();
        }

        public CPageOnIssue GetPageOnIssue(int kIssueId, int kPageId)
        {
            // Null when the issue has no link to that page.
            return GetPageOnIssues(kIssueId, new List<int> { kPageId }).FirstOrDefault();
        }

        public List<CPageOnIssue> GetPageOnIssues(int kIssueId, List<int> oPageIds)
        {
            // The page ids are matched in memory after reading all the issue's links.
            return QueryWhere<CPageOnIssue>(nameof(CPageOnIssue.IssueId), "=", new List<object> { kIssueId })
                .Where(oPageOnIssue => oPageIds.Contains(oPageOnIssue.PageId)).ToList();
        }

        public List<CPrintStory> LoadPrintStoryList(int kIssueId, List<ImageType> oImageTypesToLoad)
        {
            List<CPrintStory> oStories = QueryWhere<CPrintStory>(nameof(CPrintStory.IssueId), "=", new List<object> { kIssueId });
            // Each story's images are filtered by the given types, or all types for null.
            oStories.ForEach(oStory => oStory.Images = LoadStoryImages(oStory, oImageTypesToLoad));
            return oStories;
        }

        public List<CPrintStoryInfo> LoadIssuePrintStoryInfoList(int kIssueId, ImageType eImageType)
        {
            return QueryWhere<CPrintStoryInfo>(nameof(CPrintStoryInfo.IssueId), "=", new List<object> { kIssueId })
                .Where(oInfo => oInfo.ImageType == eImageType).ToList();
        }

        public void LoadPagePrintStoryInfoList(int kPageId, List<CPrintStoryInfo> oPrintStoryInfoList, ImageType eImageType)
        {
            // Appends to the caller's list; nothing in it is cleared.
            oPrintStoryInfoList.AddRange(QueryWhere<CPrintStoryInfo>(nameof(CPrintStoryInfo.PageId), "=", new List<object> { kPageId })
                .Where(oInfo => oInfo.ImageType == eImageType));
        }

        public List<CImage> GetOnPageImages(int kPageId)
        {
            return QueryWhere<CImage>(nameof(CImage.PageId), "=", new List<object> { kPageId });
        }

        public List<CIssue> LoadIssueByAccess(bool bHasAccess)
        {
            return QueryWhere<CIssue>(nameof(CIssue.HasAccess), "=", new List<object> { bHasAccess });
        }

        public List<CPage> LoadPageList(List<int> oPageIds)
        {
            return LoadWithFilter<CPage>(nameof(CPage.Id), oPageIds);
        }

        /// <summary>
        /// Pages whose stored thumb is still valid.
        /// </summary>
        public List<CPage> LoadValidThumbPages()
        {
            DateTime dtmNow = DateTime.Now;
            // The time is taken once into a local so the query binds one value; a null ThumbPath
            // fails the SQL comparison with "" and is excluded like an empty one.
            lock (m_oLock)
                return Db.Table<CPage>().Where(oPage => oPage.ThumbPath != "" && oPage.ThumbValidUntil >= dtmNow).ToList();
        }

        public List<int> LoadOnPageIds(FDLogType eChildLogType)
        {
            // The enum is compared as its int value; the child ids come back without duplicates.
            return QueryWhere<CPageOnIssue>(nameof(CPageOnIssue.ChildLogType), "=", new List<object> { (int)eChildLogType })
                .Select(oPageOnIssue => oPageOnIssue.ChildId).Distinct().ToList();
        }

        public List<CVideo> LoadPrintStoryVideos(int kPrintStoryId)
        {
            return QueryWhere<CVideo>(nameof(CVideo.PrintStoryId), "=", new List<object> { kPrintStoryId });
        }

        public List<ISupplement> LoadSupplements(int kIssueId)
        {
            return QueryWhere<CSupplement>(nameof(CSupplement.IssueId), "=", new List<object> { kIssueId }).Cast<ISupplement>().ToList();
        }
        #endregion

        public bool LoggedIn()
        {
            // False when no login row exists.
            return LoadFirst<CLogin>()?.LoggedIn == true;
        }
    }
}
