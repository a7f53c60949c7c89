/*
 * Asks the user to rate the app in a native two-button dialog shown over the current activity.
 * Choosing to rate opens the store review page for this app's package name, which comes from
 * CAppVersionTool. Choosing not now only closes the dialog and records nothing.
 */
#region Using Directives

using Android.Content;
using Syrovex.NewsApp.Droid.Interop;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Resx;
using Syrovex.NewsApp.Util;

using Plugin.CurrentActivity;
using Plugin.StoreReview;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CAppRatingTool : IAppRatingTool, IAppRating
    {
        /// <summary>
        /// RequestAppRating
        /// </summary>
        public void RequestAppRating()
        {
            // The builder takes the current activity rather than the application context, because
            // a dialog has to attach to an activity window.
            Android.App.AlertDialog.Builder oAlert = new Android.App.AlertDialog.Builder(CrossCurrentActivity.Current.Activity);
            oAlert
                .SetTitle(string.Format(AppResource.RatingRequestCaption, AppConstants.TitleName))
                .SetMessage(AppResource.RatingRequest);

            // Android closes the dialog after either button's handler runs, so neither handler
            // dismisses it.
            oAlert.SetNegativeButton(AppResource.RatingRequestNotNow, OnNotNowClicked);
            oAlert.SetPositiveButton(AppResource.RatingRequestRate, OnRateClicked);

            Android.App.Dialog dialog = oAlert.Create();
            dialog.Show();
        }

        /// <summary>
        /// OnNotNowClicked
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="e"></param>
        private void OnNotNowClicked(object oSender, Android.Content.DialogClickEventArgs e)
        {
        }

        /// <summary>
        /// OnRateClicked
        /// </summary>
        /// <param name="oSender"></param>
        /// <param name="oEA"></param>
        private void OnRateClicked(object oSender, Android.Content.DialogClickEventArgs oEA)
        {
            CAppVersionTool oAppVersionTool = new CAppVersionTool();
            // A new CAppVersionTool is enough here because it keeps no state and reads the package
            // name from the package manager on every call.
            CrossStoreReview.Current.OpenStoreReviewPage(oAppVersionTool.GetAppIdentifier());
        }
    }
}
