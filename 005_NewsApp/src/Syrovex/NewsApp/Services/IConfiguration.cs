/*
 * Configuration service that exposes four JSON-backed sections (infrastructure, layout, in-app
 * purchase and custom strings), which LoadConfig loads.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.Services
{
    public interface IConfiguration : IMvvmService
    {
        IInfrastructure Infrastructure
        {
            get;
        }
        IAppLayout AppLayout
        {
            get;
        }
        IInAppPurchase InAppPurchase
        {
            get;
        }
        ICustomStrings CustomStrings
        {
            get;
        }

        void LoadConfig();
        /// <summary>
        /// Looks up one product id by the edition id string passed in; GetInAppPurchaseProductIds
        /// returns the whole list.
        /// </summary>
        string GetInAppPurchaseProductId(string strEditionCustId);
        List<string> GetInAppPurchaseProductIds();
    }
}
