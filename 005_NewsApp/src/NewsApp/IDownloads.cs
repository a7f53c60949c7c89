/*
 * Declares downloading an image by URL to a file name and a string lookup by name.
 */
namespace NewsApp
{
    public interface IDownloads
    {
        void DownloadImage(string url, string fileName);

        string getStream(string fileName);
    }
}
