/*
 * Two receivers pass GCM broadcasts and boot broadcasts straight to GcmService.RunIntentInService,
 * which holds a wake lock and decides whether to start the service.
 */
using Android.App;
using Android.Content;

namespace NewsApp.Droid
{
	using global::Android.OS;

    /// <summary>
    /// Declaring the SEND permission means only senders holding it can deliver these actions to
    /// this receiver.
    /// </summary>
    [BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
    [Android.App.IntentFilter(new string[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    [Android.App.IntentFilter(new string[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    [Android.App.IntentFilter(new string[] { "com.google.android.gcm.intent.RETRY" }, Categories = new string[] { "@PACKAGE_NAME@" })]
    public class GcmBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            GcmService.RunIntentInService(context, intent);
            SetResult(Result.Ok, null, null);
        }
    }

    /// <summary>
    /// A boot intent carries no "msg" extra and is not a REGISTRATION action, so RunIntentInService
    /// releases the wake lock again without starting the service.
    /// </summary>
    [BroadcastReceiver]
    [Android.App.IntentFilter(new string[] { "android.intent.action.BOOT_COMPLETED" })]
    public class GcmBootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            GcmService.RunIntentInService(context, intent);
            SetResult(Result.Ok, null, null);
        }
    }
}
