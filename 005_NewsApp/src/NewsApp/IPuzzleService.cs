/*
 * Declares whole-text read and write for a puzzle file, with existence check and creation.
 */
namespace NewsApp
{
    public interface IPuzzleService
    {
        string ReadFile();

        void WriteFile(string content);

        bool checkFileExist();

        void CreateFile();
    }

}
