using System.Threading.Tasks;
using Android.Content;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(Share))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Shares a text through ShareHelper's chooser; with a file path the file goes along as the
    /// stream of a system chooser.
    /// </summary>
    public class Share : IShare
    {
        public Task Show(string title, string message, string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                new ShareHelper(Forms.Context, title, message).Share();
            }
            else
            {
                var intent = new Intent(Intent.ActionSend);
                intent.SetType("image/*");
                intent.PutExtra(Intent.ExtraSubject, title);
                intent.PutExtra(Intent.ExtraText, message);
                intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(filePath)));
                Forms.Context.StartActivity(Intent.CreateChooser(intent, title));
            }
            return Task.CompletedTask;
        }
    }
}
