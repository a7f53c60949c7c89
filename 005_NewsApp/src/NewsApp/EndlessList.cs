using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace NewsApp
{
    /// <summary>
    /// A list that loads itself page by page. While more pages may follow, its last item is a
    /// placeholder made by the dummy factory; reading that placeholder through the indexer (as a
    /// list view does when it scrolls to the end) asks the loader for the next page. A page shorter
    /// than the page size ends the list and the placeholder goes away.
    /// </summary>
    public class EndlessList<T> : IList<T>, IList, INotifyCollectionChanged
    {
        private readonly Action<int, int, Action<List<T>>> _loader;
        private readonly int _pageSize;
        private readonly List<T> _items = new List<T>();
        private readonly T _dummy;
        private bool _isLoading;

        public EndlessList(Action<int, int, Action<List<T>>> loader, int pageSize, Func<T> dummyFactory)
            : this(null, loader, pageSize, dummyFactory)
        {
        }

        /// <summary>
        /// Starts with a page that is already loaded; the next request asks from its end.
        /// </summary>
        public EndlessList(IEnumerable<T> firstPage, Action<int, int, Action<List<T>>> loader, int pageSize, Func<T> dummyFactory)
        {
            _loader = loader;
            _pageSize = pageSize;
            _dummy = dummyFactory();
            if (firstPage == null)
            {
                _items.Add(_dummy);
                return;
            }
            var page = new List<T>(firstPage);
            _items.AddRange(page);
            if (page.Count < _pageSize)
            {
                IsCompleted = true;
            }
            else
            {
                _items.Add(_dummy);
            }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Raised after each page has been added.
        /// </summary>
        public event Action NewDataRecieved = () => { };

        /// <summary>
        /// True once a page came back shorter than the page size.
        /// </summary>
        public bool IsCompleted { get; private set; }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get
            {
                var item = _items[index];
                if (!IsCompleted && index == _items.Count - 1)
                {
                    LoadNextPage();
                }
                return item;
            }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Asks for the page after the loaded items; a request already on its way is not repeated.
        /// </summary>
        public void LoadNextPage()
        {
            if (_isLoading || IsCompleted)
            {
                return;
            }
            _isLoading = true;
            _loader(_items.Count - 1, _pageSize, OnPageLoaded);
        }

        private void OnPageLoaded(List<T> page)
        {
            page = page ?? new List<T>();
            _items.Remove(_dummy);
            _items.AddRange(page);
            if (page.Count < _pageSize)
            {
                IsCompleted = true;
            }
            else
            {
                _items.Add(_dummy);
            }
            _isLoading = false;
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            NewDataRecieved();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public void Insert(int index, T item) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public void Add(T item) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public bool Remove(T item) { throw new NotSupportedException(); }

        object IList.this[int index]
        {
            get { return this[index]; }
            set { throw new NotSupportedException(); }
        }

        bool IList.IsFixedSize { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return _items; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        bool IList.Contains(object value) { return value is T && Contains((T)value); }
        int IList.IndexOf(object value) { return value is T ? IndexOf((T)value) : -1; }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }
    }
}
