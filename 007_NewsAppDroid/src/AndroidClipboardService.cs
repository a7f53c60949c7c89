/*
 * Registered with the Xamarin.Forms DependencyService as the Android IClipboardService. The
 * constructor fetches the system ClipboardManager from the Forms context once, and SetText
 * replaces the primary clip with a plain-text clip whose label is empty.
 */
using Android.Content;
using Android.Widget;
using NewsApp;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidClipboardService))]
namespace NewsApp.Droid
{
    internal class AndroidClipboardService : IClipboardService
    {
	    private ClipboardManager _clipboardManager;

	    public AndroidClipboardService ()
	    {
            var context = Forms.Context;
            _clipboardManager = (ClipboardManager)context.GetSystemService(Context.ClipboardService);
	    }

	    public void SetText(string text)
	    {
            var clipBoardData = ClipData.NewPlainText(string.Empty, text);
		    _clipboardManager.PrimaryClip = clipBoardData;
	    }
	}
}
