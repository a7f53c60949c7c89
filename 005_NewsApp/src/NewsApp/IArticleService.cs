/*
 * Loads article info either by related URL or by id, with flags for cache use and an optional
 * timestamp.
 */
using System.Threading.Tasks;

namespace NewsApp
{
    public interface IArticleService
    {
        Task<Article> GetArticleInfo(string relatedURL, bool fromCache);

        Task<Article> GetArticleInfo(int articleId, bool fromCache, int timestamp = 0, bool noCacheLoadFromWeb = true);
    }
}
