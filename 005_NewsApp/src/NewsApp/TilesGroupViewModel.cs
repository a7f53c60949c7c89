using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NewsApp
{
    /// <summary>
    /// A group of tiles under an optional header. A group built with a pager is endless: it holds an
    /// EndlessList whose last item is a waiting tile until the pager returns a short page.
    /// </summary>
    public class TilesGroupViewModel : IEnumerable<TileViewModel>
    {
        private readonly IList<TileViewModel> _tiles;
        private readonly EndlessList<TileViewModel> _endless;
        private Action<TileViewModel> _tileAdded = t => { };

        public TilesGroupViewModel(IEnumerable<TileViewModel> tiles)
        {
            _tiles = tiles.ToList();
        }

        public TilesGroupViewModel(Action<int, int, Action<List<TileViewModel>>> pager, int pageSize)
            : this(null, pager, pageSize)
        {
        }

        public TilesGroupViewModel(IEnumerable<TileViewModel> firstPage, Action<int, int, Action<List<TileViewModel>>> pager, int pageSize)
        {
            // New tiles get their commands before the group reports them.
            _endless = new EndlessList<TileViewModel>(firstPage,
                (offset, limit, callback) => pager(offset, limit, tiles =>
                {
                    foreach (var tile in tiles ?? new List<TileViewModel>())
                    {
                        _tileAdded(tile);
                    }
                    callback(tiles);
                }),
                pageSize, () => new TileViewModel());
            _endless.NewDataRecieved += () => NewDataRecieved();
            _tiles = _endless;
        }

        public TilesGroupViewModelHeader Header { get; set; }

        public bool IsEndless
        {
            get { return _endless != null; }
        }

        public bool IsCompleted
        {
            get { return _endless == null || _endless.IsCompleted; }
        }

        public int Count
        {
            get { return _tiles.Count; }
        }

        public TileViewModel this[int index]
        {
            get { return _tiles[index]; }
        }

        /// <summary>
        /// Raised when an endless group has received a page.
        /// </summary>
        public event Action NewDataRecieved = () => { };

        /// <summary>
        /// Hands every tile, present and to come, to the given action; the last caller wins, so
        /// the newest TilesViewModel owns the commands.
        /// </summary>
        internal void AttachTiles(Action<TileViewModel> attach)
        {
            _tileAdded = attach;
            foreach (var tile in _tiles)
            {
                attach(tile);
            }
        }

        public IEnumerator<TileViewModel> GetEnumerator()
        {
            return _tiles.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
