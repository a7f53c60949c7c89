// Stand-in for FirebaseDatabase.net's FirebaseClient: the root of a Firebase Realtime Database.
using System;
using System.Net.Http;
using Firebase.Database.Query;

namespace Firebase.Database
{
    public class FirebaseClient : IDisposable
    {
        internal HttpClient Http { get; } = new HttpClient();

        internal string BaseUrl { get; }

        /// <summary>
        /// Takes no FirebaseOptions, so requests never carry an auth token.
        /// </summary>
        public FirebaseClient(string baseUrl)
        {
            BaseUrl = baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/";
        }

        public ChildQuery Child(string resourceName)
        {
            return new ChildQuery(this, resourceName);
        }

        public void Dispose()
        {
            Http.Dispose();
        }
    }
}
