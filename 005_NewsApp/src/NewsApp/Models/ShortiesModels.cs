namespace NewsApp.Models
{
    /// <summary>
    /// A bookmarked article (ClassicMode keeps a list of them).
    /// </summary>
    public class BookmarkModel
    {
    }

    /// <summary>
    /// A counter entry (ClassicMode keeps a list of them).
    /// </summary>
    public class CountModel
    {
    }

    /// <summary>
    /// A stored article (ClassicMode keeps lists of them).
    /// </summary>
    public class ArticleModel
    {
    }
}
