using System;
using Newtonsoft.Json;

namespace NewsApp.Client.Shared
{
    /// <summary>
    /// A backend request whose JSON answer has the root TRoot and yields TData. An answer whose
    /// error object carries a code other than NoError goes to the failure callback, as does a
    /// network failure (with a null error). A network answer with the same timestamp as the cached
    /// one already delivered is not delivered again.
    /// </summary>
    public abstract class GenericApiRequest<TRoot, TData> : IApiRequest
    {
        private readonly Action<TData> _success;
        private readonly Action<Error> _failure;
        private DateTime? _cachedTimestamp;

        protected GenericApiRequest(Action<TData> success, Action<Error> failure)
        {
            _success = success;
            _failure = failure;
        }

        public abstract string Url { get; }

        public virtual string GetRequestUrl(string server)
        {
            return string.Format("{0}?{1}&nh_b={2}&nh_h={3}&nh_pl={4}&nh_pv={5}&nh_d=x86_64&nh_av={6}",
                server,
                Url,
                App.DeviceAppInfo.ScreenWidth,
                App.DeviceAppInfo.ScreenHeight,
                App.DeviceAppInfo.OsName.ToLower(),
                App.DeviceAppInfo.OsVersion,
                App.DeviceAppInfo.AppVersion);
        }

        protected abstract TData GetData(TRoot root);

        protected abstract DateTime? GetTimestamp(TRoot root);

        protected abstract Error GetError(TRoot root);

        public void OnCacheSuccess(string response)
        {
            TRoot root;
            if (!TryParse(response, out root))
            {
                return;
            }
            _cachedTimestamp = GetTimestamp(root);
            Deliver(root);
        }

        public void OnNetworkSuccess(string response)
        {
            TRoot root;
            if (!TryParse(response, out root))
            {
                Fail(null);
                return;
            }
            var timestamp = GetTimestamp(root);
            if (timestamp != null && timestamp == _cachedTimestamp)
            {
                return;
            }
            Deliver(root);
        }

        public void OnNetworkFailure()
        {
            Fail(null);
        }

        private bool TryParse(string response, out TRoot root)
        {
            try
            {
                root = JsonConvert.DeserializeObject<TRoot>(response);
            }
            catch (JsonException)
            {
                root = default(TRoot);
            }
            return root != null;
        }

        private void Deliver(TRoot root)
        {
            var error = GetError(root);
            if (error != null && error.Code != ErrorCode.NoError)
            {
                Fail(error);
                return;
            }
            _success?.Invoke(GetData(root));
        }

        private void Fail(Error error)
        {
            _failure?.Invoke(error);
        }
    }
}
