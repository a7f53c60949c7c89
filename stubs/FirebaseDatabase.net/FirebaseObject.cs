// Stand-in for FirebaseDatabase.net's FirebaseObject<T>: one child of a node, its key and its value.
namespace Firebase.Database
{
    public class FirebaseObject<T>
    {
        public FirebaseObject(string key, T obj)
        {
            Key = key;
            Object = obj;
        }

        public string Key { get; }

        public T Object { get; }
    }
}
