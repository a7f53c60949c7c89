// Stand-in for Google Play services' GCM registration (the com.google.android.gsf package a device has installed): a REGISTER service intent is answered with the REGISTRATION broadcast to the app, carrying a token made on this machine; no push server.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    internal static class GoogleServicesFramework
    {
        internal const string PackageName = "com.google.android.gsf";

        /// <summary>This install's registration token: made once per process.</summary>
        static readonly string s_token = Guid.NewGuid().ToString("N").Substring(0, 11) + ":standin";

        /// <summary>Takes REGISTER; the answer follows on the main queue, as the service's broadcast comes after the call.</summary>
        internal static ComponentName Start(Context context, Intent intent)
        {
            if (intent.Action != "com.google.android.c2dm.intent.REGISTER") return null;
            var answer = new Intent("com.google.android.c2dm.intent.REGISTRATION").SetPackage(context.PackageName).AddCategory(context.PackageName);
            answer.PutExtra("registration_id", s_token);
            new Handler(Looper.MainLooper).Post(() => context.SendBroadcast(answer));
            return new ComponentName(PackageName, PackageName + ".PushMessagingRegistrar");
        }
    }
}
