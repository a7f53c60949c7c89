/*
 * Declares whole-text read and write for a language file, with existence check and creation.
 */
namespace NewsApp
{
    public interface ILanguageService
    {
        string ReadFile();

        void WriteFile(string content);

        bool checkFileExist();

        void CreateFile();
    }
}
