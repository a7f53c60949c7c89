/*
 * Fetches article content, optionally from the cache and with a password; ContentService
 * implements it.
 */
using System.Threading.Tasks;

namespace NewsApp
{
    public interface IContentService
    {
        Task<string> GetArticleContent(int artccleId, bool fromCache, string password);
    }
}
