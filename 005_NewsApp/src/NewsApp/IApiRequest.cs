/*
 * Contract for a request that builds its URL from a server and receives callbacks for a cached
 * response, a network response or a failure.
 */
namespace NewsApp
{
    public interface IApiRequest
    {
        string Url { get; }

        void OnCacheSuccess(string response);

        void OnNetworkSuccess(string response);

        void OnNetworkFailure();

        string GetRequestUrl(string server);
    }
}
