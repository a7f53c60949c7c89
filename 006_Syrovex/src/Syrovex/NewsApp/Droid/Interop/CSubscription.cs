/*
 * Backs up and restores purchase records through the app's REST service, keyed by the device's
 * Google account name. Both paths first resolve that name with GetSystemUser. It either uses a
 * cached name, asks once for the accounts permission through an in-app alert, or reads the first
 * Google account from the account manager. Restore reports one true or false through its callback.
 * Backup sends the encrypted purchases and, on success, marks each one as backed up in the local
 * data store. If no account is available yet, Backup can pass the work to CSubscriptionTool a
 * minute later.
 */
#region Using Directives

using Android.Accounts;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Resx;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

using Plugin.CurrentActivity;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    /// <summary>
    /// CSubscription
    /// </summary>
    public class CSubscription : ISubscription
    {
        /// <summary>
        /// Request code that tags the accounts permission request in the activity's permission
        /// result.
        /// </summary>
        private static readonly int REQUEST_CONTACTS = 1;

        public CSubscription()
        { }

        /// <summary>
        /// Restore
        /// </summary>
        public void Restore(Action<bool> fnOnRestore)
        {
            // Without the REST and login services nothing can be restored, so the caller is told
            // false at once.
            if (!CNewsTool.GetService(out IRestService oRestService, out ILoginService oLoginService))
            {
                fnOnRestore?.Invoke(false);
                return;
            }

            ( string strSystemUser, bool bContinue ) = GetSystemUser();
            // A false bContinue means the permission is still being asked for or the account
            // lookup failed. An empty name means no Google account was found. Either way there is
            // no account to restore for.
            if (!bContinue || string.IsNullOrWhiteSpace(strSystemUser))
            {
                fnOnRestore?.Invoke(false);
                return;
            }

            oRestService.Request<string>(oLoginService, CNewsApp.GetControllerUrl(), true, RequestAction.RestorePurchasedIssues, (strPurchases) =>
            {
                OnRestoreSucceeded(strPurchases, fnOnRestore);
            }, eAction =>
            {
                fnOnRestore?.Invoke(false);
            }, strErrorMsg =>
            {
                fnOnRestore?.Invoke(false);
            }, new CRequestParam("strGoogleAccount", strSystemUser));
        }

        /// <summary>
        /// Backup all unsecured purchases to the server.
        /// </summary>
        public void Backup(bool bWaitForPermission = true)
        {
            if (!CNewsTool.GetService(out IRestService oRestService, out ILoginService oLoginSerivce, out IDataService oDataService))
            {
                return;
            }

            // backup unsecured purchases
            List<CPurchase> oUnsecuredPurchaseList = oDataService.LoadWithFilter<CPurchase>(oPurchase => !oPurchase.PaymentPending);
            // The load keeps only purchases whose payment is not pending. BackedUp is not checked,
            // so every such record is sent on each call, and if there are none there is nothing to
            // do.
            if (oUnsecuredPurchaseList.IsNullOrEmpty())
            {
                return;
            }

            ( string strSystemUser, bool bContinue ) = GetSystemUser();
            // With no account yet and bWaitForPermission true, the work goes to a delayed task;
            // with false it stops silently. A true bContinue with an empty name, meaning no Google
            // account, also sends nothing.
            if (!bContinue && bWaitForPermission)
            {
                // The task is not awaited; its exceptions are passed to LogExceptions.
                BackupUnsecuredPurchasesAsync().LogExceptions();
                return;
            }

            if (bContinue && !string.IsNullOrWhiteSpace(strSystemUser))
            {
                Backup(oDataService, oRestService, oLoginSerivce, strSystemUser, oUnsecuredPurchaseList);
            }
        }

        private async Task BackupUnsecuredPurchasesAsync()
        {
            // After a minute the backup goes to CSubscriptionTool, but only if the accounts
            // permission has been asked for by then; otherwise nothing more happens.
            await Task.Delay(TimeSpan.FromSeconds(60));
            if (CDataTool.GetAccountsPermissionAsked())
            {
                CSubscriptionTool.BackupUnsecuredPurchases();
            }
        }

        /// <summary>
        /// Backup
        /// </summary>
        /// <param name="oDataService"></param>
        /// <param name="oRestService"></param>
        /// <param name="oLoginService"></param>
        /// <param name="strSystemUser"></param>
        /// <param name="oPurchaseList"></param>
        private void Backup(IDataService oDataService, IRestService oRestService, ILoginService oLoginService, string strSystemUser, List<CPurchase> oPurchaseList)
        {
            string strPurchases = CSubscriptionTool.Encrypt(oPurchaseList);

            oRestService.Request<string>(oLoginService, CNewsApp.GetControllerUrl(), true, RequestAction.BackupPurchasedIssues, (strResult) =>
            {
                // Success marks exactly the list that was sent. Discarded or failed requests only
                // log, so those records stay unmarked.
                OnPurchaseBackupSucceeded(oDataService, oPurchaseList);
            },
            OnPurchaseBackupDiscarded, OnPurchaseBackupFailed,
            new CRequestParam("strGoogleAccount", strSystemUser), new CRequestParam("strPurchases", strPurchases));
        }

        /// <summary>
        /// OnRestoreSucceeded
        /// </summary>
        /// <param name="strPurchases"></param>
        /// <param name="fnOnRestore"></param>
        private void OnRestoreSucceeded(string strPurchases, Action<bool> fnOnRestore)
        {
            bool bResponse = false;

            try
            {
                // A null or empty response counts as failure. Any non-empty response that restores
                // without throwing counts as success.
                if (!string.IsNullOrEmpty(strPurchases))
                {
                    CSubscriptionTool.RestorePurchases(strPurchases);

                    bResponse = true; // this method returns true also when there are no active subscriptions on the server
                }
            }
            catch (Exception ex)
            {
                CNewsTool.WriteLine(ex.Message, methodName: nameof(OnRestoreSucceeded));
            }
            finally
            {
                // Runs after both success and failure, so fnOnRestore is called exactly once per
                // response.
                fnOnRestore?.Invoke(bResponse);
            }
        }

        private static (string, bool) GetSystemUser()
        {
            // A name cached by an earlier lookup skips both the permission check and the account
            // lookup.
            string strSystemUser = CDataTool.GetSystemUser();
            bool bContinue = false;
            if (string.IsNullOrWhiteSpace(strSystemUser))
            {
                // permission already asked?
                var status = ContextCompat.CheckSelfPermission(CrossCurrentActivity.Current.Activity, Android.Manifest.Permission.GetAccounts);
                // The alert appears only when the permission is missing and has never been asked
                // for. Both buttons set bContinue to false, which is also its value when this
                // method returns, so this path always yields no name and false. The OK button
                // requests the permission and records that it was asked.
                if (status != Android.Content.PM.Permission.Granted && !CDataTool.GetAccountsPermissionAsked())
                {
                    CNewsTool.SendMessage(new CDisplayAlertMessage(AppResource.PermissionRequired, AppResource.AskForAccountPermission,
                        new CAlertButton(AppResource.OK, oData =>
                        {
                            RequestAccountsPermission();
                            CDataTool.SetAccountsPermissionAsked();
                            bContinue = false;
                        }),
                        new CAlertButton(AppResource.Cancel, oData =>
                        {
                            bContinue = false;
                        })));
                }
                else
                {
                    try
                    {
                        // This runs when the permission is granted or was asked for before, even
                        // if it was denied. The first Google account's name is cached. With no
                        // accounts, bContinue is still true and the name stays empty. An exception
                        // leaves bContinue false.
                        Account[] oAccounts = Android.Accounts.AccountManager.Get(CrossCurrentActivity.Current.Activity).GetAccountsByType("com.google");
                        if (oAccounts.Length > 0)
                        {
                            strSystemUser = oAccounts[0].Name;
                            CDataTool.SetSystemUser(strSystemUser);
                        }
                        bContinue = true;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            else
            {
                bContinue = true;
            }

            return (strSystemUser, bContinue);
        }

        private static void RequestAccountsPermission()
        {
            ActivityCompat.RequestPermissions(CrossCurrentActivity.Current.Activity,
                new string[] { Android.Manifest.Permission.GetAccounts, Android.Manifest.Permission.ReadContacts },
                REQUEST_CONTACTS);
        }

        private void OnPurchaseBackupSucceeded(IDataService oDataService, List<CPurchase> oBackupPurchaseList)
        {
            // mark purchase as backup
            foreach (CPurchase oPurchase in oBackupPurchaseList)
            {
                oPurchase.BackedUp = true;
                oDataService.Save(oPurchase);
            }
            Console.WriteLine("Purchase Backup succeeded");
        }

        private void OnPurchaseBackupDiscarded(RequestAction eAction)
        {
            Console.WriteLine("Purchase Backup discarded");
        }

        private void OnPurchaseBackupFailed(string strErrorMsg)
        {
            Console.WriteLine($"Purchase Backup failed: {strErrorMsg}");
        }
    }
}
