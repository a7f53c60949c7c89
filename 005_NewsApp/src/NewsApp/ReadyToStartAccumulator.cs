using System;
using System.Threading.Tasks;

namespace NewsApp
{
    /// <summary>
    /// Loads what the app needs before it shows a screen: the blog's settings, the app backend's
    /// settings and the categories. When all three have answered, ready gets them (null for a part
    /// that failed); when the blog's settings failed, fail gets a message instead. A login page is
    /// neither (Api hands it to the login presenter), so neither is called then.
    /// </summary>
    internal class ReadyToStartAccumulator
    {
        private const string ConnectionFailed = "The server could not be reached.";

        private readonly Action<Settings, BackendSettings, Categories> _ready;
        private readonly Action<string> _fail;

        public ReadyToStartAccumulator(Action<Settings, BackendSettings, Categories> ready, Action<string> fail)
        {
            _ready = ready;
            _fail = fail;
        }

        public async Task GetAll(Api api, bool ignoreCache, int appId)
        {
            Settings settings = null;
            BackendSettings backendSettings = null;
            Categories categories = null;
            var failed = false;

            var settingsRequest = new SettingsRequest(s => settings = s, e => failed = true);
            var backendRequest = new BackendSettingsRequest(appId, b => backendSettings = b, e => { });
            var categoriesRequest = new CategoriesRequest(c => categories = c, e => { });

            await Load(api, settingsRequest, ignoreCache);
            await Load(api, backendRequest, ignoreCache);
            await Load(api, categoriesRequest, ignoreCache);

            if (settings == null)
            {
                if (failed)
                {
                    _fail(ConnectionFailed);
                }
                return;
            }
            _ready(settings, backendSettings, categories);
        }

        /// <summary>
        /// Only the blog settings are fetched; ready gets null for the other two parts.
        /// </summary>
        public async Task GetSettings(Api api, bool ignoreCache)
        {
            Settings settings = null;
            var failed = false;

            await Load(api, new SettingsRequest(s => settings = s, e => failed = true), ignoreCache);

            if (settings == null)
            {
                if (failed)
                {
                    _fail(ConnectionFailed);
                }
                return;
            }
            _ready(settings, null, null);
        }

        private static Task Load(Api api, IApiRequest request, bool ignoreCache)
        {
            return ignoreCache ? api.LoadFromNetwork(request) : api.LoadFromCacheAndNetwork(request);
        }
    }
}
