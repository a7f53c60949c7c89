/*
 * Offers the same read, overwrite, create and exists operations as the app's other text-file
 * services, differing only in the file name; every method recomputes the path from the personal
 * folder.
 */
using System;
using System.IO;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(FileService1))]
namespace NewsApp.Droid
{
	/// <summary>
	/// Stores one text blob in shorties_dalnoVan.txt in the app's personal folder.
	/// </summary>
	public class FileService1 : IFileService1
	{
		public string ReadFile()
		{
			string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string pathToFile = Path.Combine(docFolder, "shorties_dalnoVan.txt");
			string contents = "";

			// ReadFile expects the file to exist; StreamReader throws otherwise, so checkFileExist
			// or CreateFile should run first.
			using (StreamReader streamReader = new StreamReader(pathToFile))
			{
				string content = streamReader.ReadToEnd();
				contents = content;
			}

			return contents;
		}

		public void WriteFile(string content)
		{
			string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string pathToFile = Path.Combine(docFolder, "shorties_dalnoVan.txt");

			// Opening without the append flag truncates, so WriteFile replaces the stored text,
			// and writing an empty string leaves an empty file.
			using (StreamWriter outputFile = new StreamWriter(pathToFile))
			{
				outputFile.Write(content);
				outputFile.Close();
			}
		}
		public void CreateFile()
		{
			string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string pathToFile = Path.Combine(docFolder, "shorties_dalnoVan.txt");

			try
			{

				// Appending an empty string creates a missing file and keeps the text of an
				// existing one.
				using (StreamWriter outputFile = new StreamWriter(pathToFile, true))
				{
					outputFile.Write("");
				}
			}
			catch (Exception ex)
			{
			}
		}

		public bool checkFileExist()
		{
			bool check = false;
			string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string pathToFile = Path.Combine(docFolder, "shorties_dalnoVan.txt");

			if (File.Exists(pathToFile))
			{ check = true; }
			else
			{ check = false; }
			return check;
		}
	}
}
