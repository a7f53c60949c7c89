namespace NewsApp.General1
{
    /// <summary>
    /// An entry of a news list: an article or an ad banner.
    /// </summary>
    public interface IAdAndData
    {
    }
}
