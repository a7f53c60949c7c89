// Stand-in for Google Play services AppIndexing and Common.Apis: an API client that connects locally and records the view actions started and ended; nothing is sent.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Common.Apis
{
    public partial class Api : Java.Lang.Object
    {
        public Api(string name) { Name = name; }
        public string Name { get; }
    }

    public partial interface IResult { }

    public partial interface IPendingResult { }

    public partial class GoogleApiClient : Java.Lang.Object
    {
        internal GoogleApiClient(IList<Api> apis) { Apis = apis; }
        public IList<Api> Apis { get; }
        public bool IsConnected { get; private set; }
        /// <summary>
        /// Connects at once and calls no connection callbacks, where the library connects to Play
        /// services asynchronously.
        /// </summary>
        public void Connect() => IsConnected = true;
        public void Disconnect() => IsConnected = false;

        public partial class Builder : Java.Lang.Object
        {
            readonly List<Api> _apis = new List<Api>();
            public Builder(Context context) { }
            public Builder AddApi(Api api) { _apis.Add(api); return this; }
            public GoogleApiClient Build() => new GoogleApiClient(_apis);
        }
    }
}

namespace Android.Gms.AppIndexing
{
    using Android.Gms.Common.Apis;

    public partial class Action : Java.Lang.Object
    {
        public const string TypeView = "http://schema.org/ViewAction";
        public const string TypeViewAction = TypeView;
        Action(string type, string name, Android.Net.Uri url) { Type = type; Name = name; Url = url; }
        public string Type { get; }
        public string Name { get; }
        public Android.Net.Uri Url { get; }
        public static Action NewAction(string actionType, string title, Android.Net.Uri webUrl) => new Action(actionType, title, webUrl);
        /// <summary>
        /// Keeps only one of the two addresses, the app address or the web address when that is
        /// null, where the library's action keeps both.
        /// </summary>
        public static Action NewAction(string actionType, string title, Android.Net.Uri webUrl, Android.Net.Uri appUri) => new Action(actionType, title, appUri ?? webUrl);
    }

    public partial interface IAppIndexApiActionResult
    {
        IPendingResult End(GoogleApiClient apiClient);
    }

    public partial interface IAppIndexApi
    {
        IAppIndexApiActionResult Action(GoogleApiClient apiClient, Action action);
    }

    public static partial class AppIndex
    {
        public static Api Api { get; } = new Api("AppIndex.API");
        public static IAppIndexApi AppIndexApi { get; } = new IndexApi();

        /// <summary>The actions started and not yet ended.</summary>
        public static IList<Action> Running { get; } = new List<Action>();

        sealed class IndexApi : Java.Lang.Object, IAppIndexApi
        {
            public IAppIndexApiActionResult Action(GoogleApiClient apiClient, Action action)
            {
                lock (Running) Running.Add(action);
                return new ActionResult(action);
            }
        }

        sealed class ActionResult : Java.Lang.Object, IAppIndexApiActionResult
        {
            readonly Action _action;
            public ActionResult(Action action) { _action = action; }
            /// <summary>
            /// Returns null where the library returns a pending result.
            /// </summary>
            public IPendingResult End(GoogleApiClient apiClient) { lock (Running) Running.Remove(_action); return null; }
        }
    }
}
