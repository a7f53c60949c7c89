/*
 * Reads, writes, creates and checks one text file in the personal folder. Each method builds the
 * same path again, so all four work on one file.
 */
using System;
using System.IO;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(TimeService))]
namespace NewsApp.Droid
{
	/// <summary>
	/// Stores the time data as one text blob in shorties_time.txt in the app's personal folder.
	/// </summary>
	public class TimeService : ITimeService
	{
		public string ReadFile()
		{
			string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string pathToFile = Path.Combine(docFolder, "shorties_time.txt");
			string contents = "";

			// StreamReader throws FileNotFoundException when the file is missing; checkFileExist
			// can tell this beforehand.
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
			string pathToFile = Path.Combine(docFolder, "shorties_time.txt");

			// Without the append flag the writer replaces the whole file, so the text passed in
			// becomes the entire contents.
			using (StreamWriter outputFile = new StreamWriter(pathToFile))
			{
				outputFile.Write(content);
				outputFile.Close();
			}
		}
		public void CreateFile()
		{
			string docFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string pathToFile = Path.Combine(docFolder, "shorties_time.txt");

			try
			{

				// Append mode creates a missing file and leaves an existing one unchanged, because
				// an empty string adds nothing.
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
			string pathToFile = Path.Combine(docFolder, "shorties_time.txt");

			if (File.Exists(pathToFile))
			{ check = true; }
			else
			{ check = false; }
			return check;
		}
	}
}
