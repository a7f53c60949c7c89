// Stand-in for FirebaseDatabase.net's ChildQuery: a node read once over the REST API (GET {base}{node}/.json).
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Firebase.Database.Query
{
    public class ChildQuery
    {
        private readonly FirebaseClient _client;
        private readonly string _path;

        public ChildQuery(FirebaseClient client, string path)
        {
            _client = client;
            _path = path.Trim('/');
        }

        public string BuildUrl()
        {
            return _client.BaseUrl + _path + "/.json";
        }

        /// <summary>
        /// Reads the node's children: an object keyed by child id, or an array (keys are the
        /// indexes; empty slots are skipped). A missing node gives no children.
        /// </summary>
        public async Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>()
        {
            var body = await _client.Http.GetStringAsync(BuildUrl());
            var items = new List<FirebaseObject<T>>();
            var root = JToken.Parse(body);
            if (root is JObject obj)
            {
                foreach (var child in obj.Properties())
                    items.Add(new FirebaseObject<T>(child.Name, child.Value.ToObject<T>()));
            }
            else if (root is JArray array)
            {
                for (int i = 0; i < array.Count; i++)
                {
                    if (array[i].Type != JTokenType.Null)
                        items.Add(new FirebaseObject<T>(i.ToString(), array[i].ToObject<T>()));
                }
            }
            return items;
        }
    }
}
