// Stand-in for the Android implementations of MAUI Essentials' MainThread (the main looper) and Launcher (view intents).
using System;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Microsoft.Maui.ApplicationModel
{
    /// <summary>
    /// The plain net10.0 Essentials has no platform for MainThread and Launcher; an Android app gets Android's.
    /// MauiApplication.OnCreate installs them (through Essentials' own hooks for a platform's implementation).
    /// </summary>
    public static class AndroidEssentials
    {
        public static void Init()
        {
            typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.NonPublic | BindingFlags.Static)?.Invoke(null, new object[]
            {
                (Func<bool>)(() => Looper.MyLooper() == Looper.MainLooper),
                (Action<Action>)(fnAction => new Handler(Looper.MainLooper).Post(fnAction))
            });
            typeof(Launcher).GetMethod("SetDefault", BindingFlags.NonPublic | BindingFlags.Static)?.Invoke(null, new object[] { new AndroidLauncher() });
        }
    }

    /// <summary>
    /// Opens an address as Android does: a view intent for it (the stand-in records intents for other apps).
    /// </summary>
    public class AndroidLauncher : ILauncher
    {
        public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(uri != null);

        public Task<bool> OpenAsync(Uri uri)
        {
            Intent oIntent = new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.OriginalString));
            oIntent.AddFlags(ActivityFlags.NewTask);
            global::Android.App.Application.Context.StartActivity(oIntent);
            return Task.FromResult(true);
        }

        public Task<bool> OpenAsync(OpenFileRequest request) => Task.FromResult(false);

        public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
    }
}
