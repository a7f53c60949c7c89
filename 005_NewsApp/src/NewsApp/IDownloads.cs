namespace NewsApp
{
    /// <summary>
    /// Each platform supplies its own image download and local file lookup.
    /// </summary>
    public interface IDownloads
    {
        void DownloadImage(string url, string title11);

        string getStream(string fileName);
    }
}
