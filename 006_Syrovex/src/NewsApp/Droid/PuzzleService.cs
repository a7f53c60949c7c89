/*
 * Keeps one text value in a fixed-name file in the app's personal folder and is registered with
 * Xamarin.Forms' DependencyService as the IPuzzleService implementation. Callers can test whether
 * the file exists, create it empty, overwrite it or read it back. Each method rebuilds the same
 * path on its own, so they share no state beyond the file.
 */
using System;
using System.IO;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.PuzzleService))]
namespace NewsApp.Droid
{
    public class PuzzleService : IPuzzleService
    {
        public bool checkFileExist()
        {
            bool chk = false;
            // SpecialFolder.Personal maps to the app's private files directory on Android, so no
            // storage permission is involved.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = System.IO.Path.Combine(folder, "image_djFox.txt");
            if (File.Exists(filename))
            {
                chk = true;
            }
            else
            {
                chk = false;
            }
            return chk;
        }

        public void CreateFile()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = System.IO.Path.Combine(folder, "image_djFox.txt");

            try
            {
                // Append mode creates the file when it is missing and leaves any existing content
                // untouched, so calling this again does not clear saved data.
                using (var sw = new StreamWriter(filename, true))
                {
                    sw.Write("");
                }
            }
            catch (Exception e)
            {

            }
        }
        public void WriteFile(string content)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = System.IO.Path.Combine(folder, "image_djFox.txt");
            // Append is false, so each write replaces the whole file rather than adding to it.
            using (var sw = new StreamWriter(filename, false))
            {
                sw.Write(content);
                sw.Close();
            }
        }

        public string ReadFile()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var filename = System.IO.Path.Combine(folder, "image_djFox.txt");
            string badges = "";
            // StreamReader throws FileNotFoundException when the file is absent, so callers need
            // checkFileExist or CreateFile to have run first.
            using (var sr = new StreamReader(filename))
            {
                var content = sr.ReadToEnd();
                badges = content;
            }
            return badges;
        }
    }
}
