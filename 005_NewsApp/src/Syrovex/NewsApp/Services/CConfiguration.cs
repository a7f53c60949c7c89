/*
 * Reads the app's settings from a JSON resource embedded in this assembly, picked by the app
 * identifier, and serves its four sections through the IConfiguration properties. The constructor
 * calls LoadConfig, so the properties hold parsed data as soon as the object exists, and a missing
 * resource makes construction throw. A later LoadConfig replaces the whole settings object at
 * once, and the properties read the new one right away. The in-app purchase lookups split a
 * platform-specific list into "edition:product" pairs and search it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Interop;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// The app's configuration: the JSON file of this app (embedded as
    /// Syrovex.NewsApp.Config.&lt;app id&gt;.json), read when the service is built and by LoadConfig.
    /// </summary>
    public class CConfiguration : IConfiguration
    {
        /// <summary>
        /// The app id when no platform tells it (IAppVersion not registered).
        /// </summary>
        public const string DefaultAppIdentifier = "com.syrovex.newsapp";

        /// <summary>
        /// The shape of the JSON root; a section absent from the file keeps its new() default, so
        /// the properties never hand out a missing section for that case.
        /// </summary>
        private class CConfigFile
        {
            public CInfrastructure Infrastructure { get; set; } = new();
            public CAppLayout AppLayout { get; set; } = new();
            public CInAppPurchase InAppPurchase { get; set; } = new();
            public CCustomStrings CustomStrings { get; set; } = new();
        }

        /// <summary>
        /// Replaced as a whole on each LoadConfig; the properties read through it, so they never
        /// cache an older section.
        /// </summary>
        private CConfigFile m_oConfig = new();

        public CConfiguration()
        {
            LoadConfig();
        }

        public IInfrastructure Infrastructure => m_oConfig.Infrastructure;
        public IAppLayout AppLayout => m_oConfig.AppLayout;
        public IInAppPurchase InAppPurchase => m_oConfig.InAppPurchase;
        public ICustomStrings CustomStrings => m_oConfig.CustomStrings;

        public void LoadConfig()
        {
            string strAppId = GetAppIdentifier();
            // With the default id this names the resource
            // "Syrovex.NewsApp.Config.com.syrovex.newsapp.json".
            string strResource = $"Syrovex.NewsApp.Config.{strAppId}.json";
            using Stream oStream = typeof(CConfiguration).Assembly.GetManifestResourceStream(strResource)
                ?? throw new FileNotFoundException($"No configuration for app {strAppId}", strResource);
            using StreamReader oReader = new StreamReader(oStream);
            // A JSON text of just null deserializes to null; the fallback keeps an empty settings
            // object in place instead.
            m_oConfig = JsonConvert.DeserializeObject<CConfigFile>(oReader.ReadToEnd()) ?? new CConfigFile();
        }

        public string GetInAppPurchaseProductId(string strEditionCustId)
        {
            // The first pair whose left part equals the edition wins; no match gives an empty
            // string, never null.
            return GetProductIdPairs().Where(arrPair => arrPair[0] == strEditionCustId).Select(arrPair => arrPair[1]).FirstOrDefault() ?? string.Empty;
        }

        public List<string> GetInAppPurchaseProductIds()
        {
            return GetProductIdPairs().Select(arrPair => arrPair[1]).ToList();
        }

        private IEnumerable<string[]> GetProductIdPairs()
        {
            // Only iOS reads the iOS list; every other platform reads the Android list.
            string strProductIds = OperatingSystem.IsIOS() ? InAppPurchase.IssuePurchaseIOSProductIds : InAppPurchase.IssuePurchaseAndroidProductIds;
            // Each entry splits at its first colon only and both parts are trimmed, so "12 : a:b"
            // gives "12" and "a:b"; an entry without a colon is dropped.
            return CConfigList.Split(strProductIds).Select(strPair => strPair.Split(':', 2, StringSplitOptions.TrimEntries)).Where(arrPair => arrPair.Length == 2);
        }

        private static string GetAppIdentifier()
        {
            string strAppId = null;
            try
            {
                // Outside a running platform DependencyService can throw, and any exception here
                // is swallowed so the default id is used.
                strAppId = DependencyService.Get<IAppVersion>()?.GetAppIdentifier();
            }
            catch (Exception)
            {
                // No platform to ask (off a device).
            }
            return string.IsNullOrEmpty(strAppId) ? DefaultAppIdentifier : strAppId;
        }
    }
}
