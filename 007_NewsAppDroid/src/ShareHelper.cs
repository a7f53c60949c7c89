/*
 * Shows a dialog listing every activity that accepts a plain-text ACTION_SEND and shares the
 * subject and body to the one picked. Share queries the package manager, wraps the results in
 * ShareIntentListAdapter and attaches a click handler that records the choice with Countly and
 * then starts that activity by explicit class name.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using NewsApp;
using Environment = System.Environment;

namespace NewsApp.Droid
{
    internal class ShareHelper
    {
        readonly Context _context;
        readonly string _subject;
        readonly string _body;
        string _shareViewTitle;

        public ShareHelper(Context context, string subject, string body)
        {
            _context = context;
            _subject = subject;
            _body = body;
            _shareViewTitle = "Share via";
        }

        public void Share()
        {
            var shareOnNetworkIntent = new Intent(Intent.ActionSend);
            shareOnNetworkIntent.SetType("text/plain");

            var packageManager = _context.PackageManager;
            // MatchDefaultOnly keeps only activities that declare the default category, the ones
            // an implicit send could reach.
            var resInfoList = packageManager.QueryIntentActivities(shareOnNetworkIntent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
            AlertDialog.Builder builder = new AlertDialog.Builder(_context);
            builder.SetTitle(_shareViewTitle);

            var shareIntentListAdapter = new ShareIntentListAdapter(_context, Resource.Layout.list_item_share_intent, System.Linq.Enumerable.ToArray(resInfoList));

            void mhandler (object s, DialogClickEventArgs e)
            {
                // e.Which is the tapped row index, mapped back to its ResolveInfo; the share is
                // counted before the launch, so it is recorded even when the launch fails.
                var res = (ResolveInfo)shareIntentListAdapter.GetItem(e.Which);
                App.Countly.CountSharing(res.ActivityInfo.PackageName, _subject);

                try
                {
                    Intent newIntent = new Intent(Intent.ActionSend);
                    newIntent.SetClassName(res.ActivityInfo.PackageName, res.ActivityInfo.Name);
                    newIntent.SetType("text/plain");
                    // Subject and body travel as a single text, joined by one space.
                    newIntent.PutExtra(Android.Content.Intent.ExtraText, _subject + " " + _body);
                    _context.StartActivity(newIntent);
                }
                catch
                {
                    // Any failure while starting the chosen activity ends in a short toast rather
                    // than an exception.
                    Android.Widget.Toast.MakeText(Xamarin.Forms.Forms.Context, NewsApp.Resources.ApplicationLanguage.Sharing_Error, Android.Widget.ToastLength.Short).Show();
                }
            }

            builder.SetAdapter(shareIntentListAdapter, mhandler);

            var dialog = builder.Create();
            dialog.Show();
        }
    }
}
