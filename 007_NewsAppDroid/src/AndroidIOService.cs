/*
 * Android implementation of the app's file-system and download service, registered with the
 * Xamarin.Forms dependency service so shared code can resolve it through its interface. Most
 * members are thin wrappers over System.IO. The extra logic is in locating the cache folder,
 * downloading through a temporary file, emptying a folder and summing its size.
 */
using System.IO;
using System.Linq;
using System.Net;
using Android.Content;
using NewsApp.Services;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Path = System.IO.Path;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidIOService))]
namespace NewsApp.Droid
{
    public class AndroidIOService : IIOService
    {
        public void CreateDirectoryIfNotExists(string apiDir)
        {
            if (!Directory.Exists(apiDir))
            {
                Directory.CreateDirectory(apiDir);
            }
        }

        public bool FileExists(string cachePath)
        {
            return File.Exists(cachePath);
        }

        public System.DateTime GetLastFileWriteTimeUt(string cachePath)
        {
            return File.GetLastWriteTimeUtc(cachePath);
        }

        public string ReadAllTextFromFile(string path)
        {
            return File.ReadAllText(path);
        }

        public void WriteAllTextToFile(string path, string text)
        {
            File.WriteAllText(path, text);
        }

        public string GetCacheFolder ()
        {
            // The returned subfolder path is not created here; callers use
            // CreateDirectoryIfNotExists for that.
            var cachePath = Xamarin.Forms.Forms.Context.CacheDir.Path;
			return System.IO.Path.Combine (cachePath, "draravia");
        }

        public void DownloadFile(string url, string path)
        {
			var wc = new WebClient ();
			// The download lands in a temporary file first and is moved into place only when no
			// file exists at the target path, so an existing file at path is kept as it is.
			var tempPath = System.IO.Path.GetTempFileName ();
			wc.DownloadFile (url, tempPath);
			if (!File.Exists (path))
			{
				File.Move (tempPath, path);
			}
        }

        public void DeleteFolder(string path)
        {
            // Removes every file and subfolder but leaves the folder itself; a missing folder is a
            // no-op.
            var directory = new DirectoryInfo(path);

            if (directory.Exists)
            {

                foreach (var file in directory.GetFiles())
                {
                    file.Delete();
                }

                foreach (var subdirectory in directory.GetDirectories())
                {
                    subdirectory.Delete(true);
                }
            }
        } 

        public long GetFolderSize(string path)
        {
            var directory = new DirectoryInfo(path);

            // Counts only files directly inside the folder, not those in subfolders; GetFiles
            // throws if the folder does not exist.
            var files = directory.GetFiles();

            return files.Sum(fileInfo => fileInfo.Length);
        } 
    }
}
