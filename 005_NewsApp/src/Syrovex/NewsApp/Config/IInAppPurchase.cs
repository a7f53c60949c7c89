/*
 * Holds the product id strings for in-app issue purchases, kept separately for iOS and Android, as
 * a JSON configuration section.
 */
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Config
{
    public interface IInAppPurchase : IJsonConfig
    {
        string IssuePurchaseIOSProductIds
        {
            get; set;
        }
        string IssuePurchaseAndroidProductIds
        {
            get; set;
        }
    }

}
