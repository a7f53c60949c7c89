/*
 * Declares reading and writing one file's whole text, plus checking and creating it.
 */
namespace NewsApp
{
    public interface IFileSer
    {
        string ReadFile();

        void WriteFile(string content);

        bool checkFileExist();

        void CreateFile();
    }
}
