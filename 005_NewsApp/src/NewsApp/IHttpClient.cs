/*
 * Minimal HTTP client that returns response bodies as strings, for GET and for POST with form
 * fields.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NewsApp
{
    public interface IHttpClient
    {
        Task<string> Get(string url);

        Task<string> Post(string url, Dictionary<string, string> dataDictionary);
    }
}
