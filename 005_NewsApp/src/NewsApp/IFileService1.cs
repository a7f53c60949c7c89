/*
 * Declares the same whole-text read, write, existence-check and create calls for one file.
 */
namespace NewsApp
{
    public interface IFileService1
    {
        string ReadFile();

        void WriteFile(string content);

        bool checkFileExist();

        void CreateFile();
    }
}
