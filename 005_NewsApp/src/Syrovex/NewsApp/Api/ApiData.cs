using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Api
{
    /// <summary>
    /// One parameter of a REST request.
    /// </summary>
    public class CRequestParam
    {
        public CRequestParam()
        {
        }

        public CRequestParam(string strKey, string strValue)
        {
            Key = strKey;
            Value = strValue;
        }

        public string Key { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
    }

    /// <summary>
    /// The controller's answer envelope: the outcome, a caption and message, and the content.
    /// </summary>
    public class CRequestData<TContent>
    {
        public RequestResult Result { get; set; } = RequestResult.Invalid;
        public string Caption { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        public TContent Content { get; set; }

        public void SetResult(RequestResult eResult) => Result = eResult;

        [JsonIgnore]
        public bool Succeeded => Result == RequestResult.Succeeded;
    }

    /// <summary>
    /// A live-news topic; its stories carry its id.
    /// </summary>
    [SQLite.Table("Topic")]
    public partial class CTopic : Model.CBaseModel
    {
        public string Name { get; set; } = string.Empty;
    }

    public class CStoryId
    {
        public FDLogType LogType { get; set; }
        public int Id { get; set; }
    }

    /// <summary>
    /// Answer of RequestAction.IsActive.
    /// </summary>
    public class CCheckSessionGuid
    {
        public bool sessionActive { get; set; }
        public bool success { get; set; }
    }

    /// <summary>
    /// The SSO server's userinfo answer (OpenID Connect claims).
    /// </summary>
    public class CUserInfo
    {
        public string sub { get; set; }
        public string preferred_username { get; set; }
        public string given_name { get; set; }
        public string family_name { get; set; }
    }

    /// <summary>
    /// A line of the debug screens' database info.
    /// </summary>
    public class CDebugInfo
    {
        public string Info { get; set; } = string.Empty;
        public bool IsImage { get; set; }
        public string TypeDescription { get; set; } = string.Empty;
    }

    public class CLiveTileSection
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public bool Active { get; set; }
        public List<CLiveTileSection> SubSections { get; set; } = new();
    }

    /// <summary>
    /// A slide of the tutorial: its picture and its text.
    /// </summary>
    public class CTutorialPage
    {
        public string Image { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
    }

    /// <summary>
    /// An entry of a page list (a supplement, an issue): what the list shows of it.
    /// </summary>
    public interface IPageList
    {
        bool Permanent { get; set; }
        bool Enabled { get; set; }
        bool Checked { get; set; }
        string ThumbPath { get; set; }
        string Name { get; set; }
        DateTime Date { get; set; }
        long Size { get; set; }
        bool Downloaded { get; set; }
    }

    public interface ISupplement : IPageList
    {
        int Id { get; set; }
        int IssueId { get; set; }
        bool HasAccess { get; set; }
        string NoAccessMessage { get; set; }
        /// <summary>
        /// The local PDF once downloaded.
        /// </summary>
        string Path { get; set; }
    }
}
