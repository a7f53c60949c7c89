/*
 * Declares whole-text read and write for a time file, with existence check and creation.
 */
namespace NewsApp
{
    public interface ITimeService
    {
        string ReadFile();

        void WriteFile(string content);

        bool checkFileExist();

        void CreateFile();
    }
}
