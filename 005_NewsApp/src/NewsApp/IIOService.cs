/*
 * File-system access for caching: creating and deleting folders, checking whether a file exists
 * and when it was last written, reading and writing text, downloading files and measuring folder
 * size. ContentService builds its RequestFileCache on it.
 */
using System;

namespace NewsApp
{
	public interface IIOService
	{
		void CreateDirectoryIfNotExists(string apiDir);

		bool FileExists(string cachePath);

		DateTime GetLastFileWriteTimeUt(string cachePath);

		string ReadAllTextFromFile(string path);

		void WriteAllTextToFile(string path, string text);

		string GetCacheFolder();

		void DownloadFile(string url, string path);

		void DeleteFolder(string directory);

		long GetFolderSize(string path);
	}
}
