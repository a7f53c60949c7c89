using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(downloadService))]
namespace NewsApp.Droid
{
	public class downloadService : IDownloads
	{
        /// <summary>
        /// Queues the download with the system DownloadManager and returns without waiting for it.
        /// fileName names the file in the public Downloads folder. Any failure while queuing
        /// is ignored.
        /// </summary>
        public void DownloadImage(string url, string fileName)
		{
            try
			{
                var downloadManager =  (DownloadManager) Android.App.Application.Context.GetSystemService(Context.DownloadService);
                var uri = Android.Net.Uri.Parse(url);
                var request = new DownloadManager.Request(uri);

                request.SetDestinationInExternalPublicDir(Android.OS.Environment.DirectoryDownloads, fileName);
                request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);

                var reference = downloadManager.Enqueue(request);
            }
			catch (Exception ex) { }
                
		}

		public string getStream(string fileName)
		{
			var dataDirectory = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
			var dataFileDirectory = new DirectoryInfo(dataDirectory);
			// The name must match exactly, including case. With no match, files[0] throws
			// ArgumentOutOfRangeException.
			var files = dataFileDirectory.GetFileSystemInfos().Where(p => p.Name == fileName).ToList();
            return files[0].FullName;
        }

	}
}
