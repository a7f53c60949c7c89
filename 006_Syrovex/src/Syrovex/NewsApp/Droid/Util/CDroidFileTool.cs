/*
 * Wraps System.IO file and folder operations, most of them rooted at the app's personal folder,
 * which is read again from Environment.SpecialFolder.Personal on every use. Listing methods either
 * scan one folder or pass a list they own to private recursive helpers that walk subfolders depth
 * first. Several methods create the target folder while resolving it. Many return empty or null
 * results, or swallow exceptions, instead of throwing, so callers must check what comes back.
 * Logging goes through CNewsTool.WriteLine.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Syrovex.NewsApp.Util;

using Android.App;
using Android.OS;
using Path = System.IO.Path;

namespace Syrovex.NewsApp.Droid.Util
{
    public class CDroidFileTool
    {
        private string PersonalFolder
        {
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            }
        }

        /// <summary>
        /// A null name becomes empty, so Path.Combine yields the personal folder itself, and
        /// File.Exists is false for a folder, so the result is false. A rooted name replaces the
        /// personal folder entirely.
        /// </summary>
        public bool FileExists(string strRelFilePath)
        {
            string strFullName = System.IO.Path.Combine(PersonalFolder, strRelFilePath ?? string.Empty);
            return (strFullName.Length > 0 ? System.IO.File.Exists(strFullName) : false);
        }

        /// <summary>
        /// searches the given folder (without subfolders) for all files matching the given search pattern
        /// </summary>
        public List<string> GetFiles(string strFolder, string strSearchPattern)
        {
            List<string> oFullFileNames = new List<string>();
            // Takes a full path, not one relative to the personal folder. A blank or missing
            // folder gives an empty list instead of an exception.
            if (string.IsNullOrWhiteSpace(strFolder))
            {
                return oFullFileNames;
            }

            System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(strFolder);
            if (!oDirInfo.Exists)
            {
                return oFullFileNames;
            }

            oFullFileNames = oDirInfo.GetFiles(strSearchPattern).Select(oFileInfo => oFileInfo.FullName).ToList();

            return oFullFileNames;
        }

        /// <summary>
        /// Unlike GetFiles, the folder is relative to the personal folder and subfolders are
        /// searched too. A missing folder yields an empty list, and the do/while(false) body runs
        /// exactly once.
        /// </summary>
        public List<string> GetPersonalFiles(string strFolder, string strSearchPattern)
        {
            List<string> oFullFileNames = new List<string>();
            do
            {
                string strDir = System.IO.Path.Combine(PersonalFolder, strFolder);
                GetDirectoryFiles(strDir, strSearchPattern, ref oFullFileNames);
            } while (false);
            return oFullFileNames;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders, so callers always get
        /// back a path that exists.
        /// </summary>
        public string GetFullPersonalFolderPath(string strFolder)
        {
            string strFullFolderPath = System.IO.Path.Combine(PersonalFolder, strFolder);
            if (!System.IO.Directory.Exists(strFullFolderPath))
            {
                System.IO.Directory.CreateDirectory(strFullFolderPath);
            }
            return strFullFolderPath;
        }

        /// <summary>
        /// An empty name or a missing file gives 0.0. Otherwise the byte length is divided by 1024,
        /// so 1536 bytes gives 1.5.
        /// </summary>
        public double GetFileSizeKB(string strFullFileName)
        {
            double dSize = 0.0;
            if (strFullFileName.Length > 0)
            {
                System.IO.FileInfo oFileInfo = new System.IO.FileInfo(strFullFileName);
                if (oFileInfo.Exists)
                {
                    dSize = oFileInfo.Length / 1024.0;
                }
            }
            return dSize;
        }

        /// <summary>
        /// Searches the whole personal folder tree; each tuple pairs a full path with that file's
        /// length in bytes.
        /// </summary>
        public List<(string strFullFileName, long lSizeInByte)> GetAllFilesAndSizeInByte(string strSearchPattern)
        {
            List<(string strFullFileName, long lSizeInByte)> oFilesAndSizeInByte = new List<(string strFullFileName, long lSizeInByte)>();
            do
            {
                GetDirectoryFileAndSize(PersonalFolder, strSearchPattern, ref oFilesAndSizeInByte);
            }
            while (false);
            return oFilesAndSizeInByte;
        }

        public List<(string strFullFileName, long lSizeInByte)> GetFolderFilesAndSizeInByte(string strFolder)
        {
            List<(string strFullFileName, long lSizeInByte)> oFilesAndSizeInByte = new List<(string strFullFileName, long lSizeInByte)>();
            // Resolving the path creates the folder if it is missing, so a new folder yields an
            // empty list and still exists afterwards.
            string strFolderPath = this.GetFullPersonalFolderPath(strFolder);
            do
            {
                this.GetDirectoryFileAndSize(strFolderPath, "*.*", ref oFilesAndSizeInByte);
            }
            while (false);
            return oFilesAndSizeInByte;
        }

        /// <summary>
        /// Returns null, not an empty array, for an empty path, a missing file or a read failure,
        /// so callers must check for null.
        /// </summary>
        public byte[] GetFileData(string strFilePath)
        {
            byte[] arrData = null;
            if (!string.IsNullOrEmpty(strFilePath))
            {
                if (System.IO.File.Exists(strFilePath))
                {
                    try
                    {
                        arrData = System.IO.File.ReadAllBytes(strFilePath);
                    }
                    catch (System.Exception) { }
                }
            }
            return arrData;
        }

        /// <summary>
        /// Exceptions are swallowed. Lines read before the failure stay in the list, so a partial
        /// result is possible; a missing file gives an empty list.
        /// </summary>
        public List<string> ReadFromTextFile(string strFullFileName)
        {
            List<string> oContent = new List<string>();
            try
            {
                if (System.IO.File.Exists(strFullFileName))
                {
                    using (StreamReader oStreamReader = new StreamReader(strFullFileName))
                    {
                        string strLine = string.Empty;
                        while ((strLine = oStreamReader.ReadLine()) != null)
                        {
                            oContent.Add(strLine);
                        }
                    }
                }
            }
            catch (System.Exception) { }
            return oContent;
        }

        /// <summary>
        /// Falls back to the app's assets only when the name has no directory part. A missing
        /// "a.json" is read from the assets, while a missing "dir/a.json" returns an empty string.
        /// Failure to open the asset is not caught.
        /// </summary>
        public string ReadAsString(string strFileName)
        {
            string strContent = string.Empty;
            if (System.IO.File.Exists(strFileName))
            {
                strContent = System.IO.File.ReadAllText(strFileName);
            }
            else
            {
                string strFolder = Path.GetDirectoryName(strFileName);
                if (string.IsNullOrWhiteSpace(strFolder))
                {
                    using (Stream oStream = Android.App.Application.Context.Assets.Open(strFileName))
                    using (StreamReader oStreamReader = new StreamReader(oStream))
                    {
                        strContent = oStreamReader.ReadToEnd();
                    }
                }
            }
            return strContent;
        }

        /// <summary>
        /// The name is relative to the personal folder. FileMode.Create overwrites an existing
        /// file, and the bytes are written one at a time.
        /// </summary>
        public void SaveToPersonalFolder(byte[] arrBytes, string strRelFileName)
        {
            if (string.IsNullOrEmpty(strRelFileName))
            {
                CNewsTool.WriteLine("Empty filename: " + strRelFileName, false, "SaveToPersonalFolder");
                return;
            }
            string strFullFileName = System.IO.Path.Combine(this.PersonalFolder, strRelFileName);
            using (var writer = new System.IO.BinaryWriter(System.IO.File.Open(strFullFileName, System.IO.FileMode.Create)))
            {
                foreach(byte aByte in arrBytes)
                {
                    writer.Write(aByte);
                }
            }
        }

        /// <summary>
        /// File.CreateText creates or truncates the file. The writer is closed as the method
        /// returns, which leaves an empty file at the returned path.
        /// </summary>
        public string CreateTextFile(string strFolder, string strFileName)
        {
            string strFullFilePath = System.IO.Path.Combine(strFolder, strFileName);
            using (System.IO.StreamWriter oStreamWriter = System.IO.File.CreateText(strFullFilePath))
            {
                return strFullFilePath;
            }
        }

        /// <summary>
        /// Opens the file in append mode, so lines go after any existing content. Errors are
        /// swallowed, and lines written before a failure remain.
        /// </summary>
        public void WriteToTextFile(string strFullFileName, List<string> oTextLines)
        {
            try
            {
                using (StreamWriter oLogOutput = new StreamWriter(strFullFileName, true))
                {
                    foreach (string strValue in oTextLines)
                    {
                        oLogOutput.WriteLine(strValue);
                    }
                }
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Replaces any existing file completely with strContent; errors are passed on to the
        /// caller.
        /// </summary>
        public void WriteToTextFile(string strFullFileName, string strContent)
        {
            if (System.IO.File.Exists(strFullFileName))
            {
                System.IO.File.Delete(strFullFileName);
            }

            System.IO.File.WriteAllText(strFullFileName, strContent);
        }

        /// <summary>
        /// The source is rewound to position 0 before copying, so the whole stream is written
        /// whatever its current position; this requires a seekable stream.
        /// </summary>
        public void WriteStreamTofile(Stream oStream, string strDestPath)
        {
            if (System.IO.File.Exists(strDestPath))
            {
                System.IO.File.Delete(strDestPath);
            }
            using (var fileStream = System.IO.File.Create(strDestPath))
            {
                oStream.Seek(0, SeekOrigin.Begin);
                oStream.CopyTo(fileStream);
            }
        }

        /// <summary>
        /// Logs the name and byte size of each file in the top level of the personal subfolder; the
        /// folder is created if it is missing.
        /// </summary>
        public void TraceFilesInFolder(string strLocalFolder)
        {
            string strImagesPath = this.GetFullPersonalFolderPath(strLocalFolder);
            System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(strImagesPath);
            System.IO.FileInfo[] arrInfo = oDirInfo.GetFiles("*.*");
            foreach (System.IO.FileInfo oFileInfo in arrInfo)
            {
                CNewsTool.WriteLine(string.Format("FILE: {0}, SIZE; {1}", oFileInfo.Name, oFileInfo.Length), false, "TraceFilesInFolder");
            }
        }

        /// <summary>
        /// An empty path or a missing file does nothing, and a failed delete is logged rather than
        /// thrown.
        /// </summary>
        public void DeleteFile(string strFullFilePath)
        {
            if (!string.IsNullOrEmpty(strFullFilePath))
            {
                if (System.IO.File.Exists(strFullFilePath))
                {
                    try
                    {
                        System.IO.File.Delete(strFullFilePath);
                    }
                    catch (System.Exception oException)
                    {
                        CNewsTool.WriteLine(oException.Message, false, "DeleteFile");
                    }
                }
            }
        }

        /// <summary>
        /// The folder is named after the enum member under the personal folder. Only its top-level
        /// files matching the pattern are deleted. A missing folder ends quietly, but delete errors
        /// are passed on.
        /// </summary>
        public void DeleteFiles(ImageType eImageType, string strSearchPattern)
        {
            string strImagesPath = System.IO.Path.Combine(this.PersonalFolder, eImageType.ToString());
            System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(strImagesPath);
            if (!oDirInfo.Exists)
            {
                return;
            }

            System.IO.FileInfo[] arrInfo = oDirInfo.GetFiles(strSearchPattern);
            foreach (System.IO.FileInfo oFileInfo in arrInfo)
            {
                oFileInfo.Delete();
            }
        }

        /// <summary>
        /// Expects a full path and deletes the folder together with everything in it.
        /// </summary>
        public void DeleteFolder(string strFolder)
        {
            if (System.IO.Directory.Exists(strFolder))
            {
                System.IO.Directory.Delete(strFolder, true);
            }
        }

        public void DeletePersonalFolder(string strFolder)
        {
            // The path is resolved through CFileTool.GetFullPersonalFolderPath, and the folder is
            // then deleted recursively if it exists.
            string strFullFolderPath = CFileTool.GetFullPersonalFolderPath(strFolder);
            if (System.IO.Directory.Exists(strFullFolderPath))
            {
                System.IO.Directory.Delete(strFullFolderPath, true);
            }
        }

        /// <summary>
        /// Only subfolders of the personal folder are tested against the pattern, never the
        /// personal folder itself.
        /// </summary>
        public void DeleteDirectories(string strRegExPattern)
        {
            foreach (System.IO.DirectoryInfo oSubDir in new System.IO.DirectoryInfo(this.PersonalFolder).GetDirectories())
            {
                this.DeleteDirectories(oSubDir.FullName, strRegExPattern);
            }
        }

        /// <summary>
        /// With bCopy the source is kept, and File.Copy without overwrite throws if the destination
        /// exists; otherwise the file is moved.
        /// </summary>
        public void MoveFile(string strSourcePath, string strDestinationPath, bool bCopy)
        {
            if (bCopy)
            {
                System.IO.File.Copy(strSourcePath, strDestinationPath);
                return;
            }
            System.IO.File.Move(strSourcePath, strDestinationPath);
        }

        /// <summary>
        /// Adds this folder's files before recursing into its subfolders, so the list is in
        /// pre-order. A missing folder adds nothing.
        /// </summary>
        private void GetDirectoryFiles(string strFolder, string strSearchPattern, ref List<string> roFileList)
        {
            System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(strFolder);
            if (!oDirInfo.Exists)
            {
                return;
            }

            roFileList.AddRange(oDirInfo.GetFiles(strSearchPattern).Select(f => f.FullName).ToList());
            foreach (System.IO.DirectoryInfo oSubDir in oDirInfo.GetDirectories())
            {
                GetDirectoryFiles(oSubDir.FullName, strSearchPattern, ref roFileList);
            }
        }

        private void GetDirectoryFileAndSize(string strFolder, string strSearchPattern, ref List<(string strFullFileName, long lSizeInByte)> oFileAndSizeList)
        {
            System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(strFolder);
            if (!oDirInfo.Exists)
            {
                return;
            }
            // Each size is read from a new FileInfo built from the file's full path.
            oFileAndSizeList.AddRange(oDirInfo.GetFiles(strSearchPattern).Select(f => (f.FullName, new System.IO.FileInfo(f.FullName).Length)));
            foreach (System.IO.DirectoryInfo oSubDir in oDirInfo.GetDirectories())
            {
                GetDirectoryFileAndSize(oSubDir.FullName, strSearchPattern, ref oFileAndSizeList);
            }
        }

        /// <summary>
        /// Children are handled before their parent, so matching runs bottom up. A matching parent
        /// is deleted with everything under it, including non-matching children. Regex.Match is not
        /// anchored: the pattern "cache" matches a folder named "img_cache_2".
        /// </summary>
        private void DeleteDirectories(string strParentDirectory, string strRegExPattern)
        {
            System.IO.DirectoryInfo oDirInfo = new System.IO.DirectoryInfo(strParentDirectory);
            foreach (System.IO.DirectoryInfo oSubDir in oDirInfo.GetDirectories())
            {
                this.DeleteDirectories(oSubDir.FullName, strRegExPattern);
            }

            Match oMatch = Regex.Match(oDirInfo.Name, strRegExPattern);
            if (oMatch.Success == true)
            {
                oDirInfo.Delete(true);
            }
        }

    }
}
