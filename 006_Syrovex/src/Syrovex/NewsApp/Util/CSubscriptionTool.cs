using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// The purchases the server keeps for an account: the backup sends them in one text, a restore gets that text back
    /// and stores the purchases it holds. Whether an issue may be read is still decided by the server.
    /// </summary>
    public static class CSubscriptionTool
    {
        /// <summary>
        /// The purchase list as the text the server keeps (JSON, Base64 for the form parameter). The app holds no key: the
        /// server side guards the stored purchases.
        /// </summary>
        public static string Encrypt(List<CPurchase> oPurchaseList)
        {
            string strJson = JsonConvert.SerializeObject(oPurchaseList ?? new List<CPurchase>());
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(strJson));
        }

        /// <summary>
        /// Stores the purchases of the server's answer (the text Encrypt made) as backed up.
        /// </summary>
        public static void RestorePurchases(string strPurchases)
        {
            string strJson = Encoding.UTF8.GetString(Convert.FromBase64String(strPurchases));
            List<CPurchase> oPurchaseList = JsonConvert.DeserializeObject<List<CPurchase>>(strJson) ?? new List<CPurchase>();
            if (oPurchaseList.Count == 0 || !CNewsTool.GetService(out IDataService oDataService))
            {
                return;
            }

            foreach (CPurchase oPurchase in oPurchaseList)
            {
                oPurchase.BackedUp = true;
                oDataService.Save(oPurchase);
            }
        }

        /// <summary>
        /// Backs up the purchases not yet on the server, without asking for the accounts permission again.
        /// </summary>
        public static void BackupUnsecuredPurchases()
        {
            DependencyService.Get<ISubscription>()?.Backup(false);
        }
    }
}
