/*
 * Runs the purchase backup and restore against a local HTTP server that plays the controller. The
 * handler keeps the strPurchases value of a backup call in strKept and returns it as the Content
 * of a restore reply, so a restore can only bring back what the backup sent. The server answers
 * only the account set as system user below; other accounts get 403 and other paths 404. The
 * backup must run before the restore, since strKept stays null until a backup call arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Syrovex.NewsApp.Config;
using Syrovex.NewsApp.Droid.Interop;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.Tests;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class SubscriptionTests
    {
        /// <summary>
        /// Purchases go to the controller under the device's account and come back from it: only confirmed ones are sent,
        /// they count as backed up once the server took them, and a restore stores what the server keeps.
        /// </summary>
        [Fact]
        public void PurchasesAreBackedUpToAndRestoredFromTheServer()
        {
            DroidHost.Start();
            string strKept = null;
            using LocalServer oServer = new LocalServer((oRequest, _) =>
            {
                // Requests for any other account are refused, so both calls must carry the system
                // user set below.
                if (oRequest.QueryString["strGoogleAccount"] != "reader@example.com")
                    return LocalServer.Text("unknown account", 403);
                switch (oRequest.Url.AbsolutePath)
                {
                    case "/controller/BackupPurchasedIssues":
                        strKept = oRequest.QueryString["strPurchases"];
                        return LocalServer.Text("ok");
                    case "/controller/RestorePurchasedIssues":
                        // The restore reply wraps the kept value unchanged in the controller's
                        // result envelope, with Result 0.
                        return LocalServer.Text("{\"Result\":0,\"Caption\":\"\",\"Message\":\"\",\"Content\":\"" + strKept + "\"}");
                    default:
                        return LocalServer.Text("", 404);
                }
            });
            IServiceProvider oServices = DroidHost.App.Services;
            ((CInfrastructure)oServices.GetRequiredService<IConfiguration>().Infrastructure).ControllerUrl = oServer.BaseUrl + "controller";
            IDataService oData = oServices.GetRequiredService<IDataService>();
            CDataTool.SetSystemUser("reader@example.com");
            oData.Save(new CPurchase { Id = 1 });
            // The test expects the backup to leave this pending purchase out and not mark it
            // backed up.
            oData.Save(new CPurchase { Id = 2, PaymentPending = true });

            new CSubscription().Backup();

            Assert.True(SpinWait.SpinUntil(() => oData.Load<CPurchase>(1).BackedUp, TimeSpan.FromSeconds(10)));
            Assert.False(oData.Load<CPurchase>(2).BackedUp);
            // strKept is Base64 text; decoded as UTF-8 it must hold purchase 1 and not purchase 2.
            Assert.Contains("\"Id\":1", Encoding.UTF8.GetString(Convert.FromBase64String(strKept)));
            Assert.DoesNotContain("\"Id\":2", Encoding.UTF8.GetString(Convert.FromBase64String(strKept)));

            // With the store emptied, any purchase found after the restore can only have come from
            // the server.
            oData.DeleteAll<CPurchase>();
            bool? bRestored = null;
            new CSubscription().Restore(bResult => bRestored = bResult);

            Assert.True(SpinWait.SpinUntil(() => bRestored.HasValue, TimeSpan.FromSeconds(10)));
            Assert.True(bRestored);
            Assert.Equal(new[] { 1 }, oData.LoadAll<CPurchase>().Select(o => o.Id));
            Assert.True(oData.Load<CPurchase>(1).BackedUp);
        }
    }
}
