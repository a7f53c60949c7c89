using System;
using System.Collections.Generic;

namespace NewsApp
{
    /// <summary>
    /// The tiles of one screen, in groups. A tap on a tile or on its dog-ear is reported through
    /// TileSelected or DogEarSelected with the tile.
    /// </summary>
    public class TilesViewModel
    {
        public TilesViewModel(List<TileViewModel> tiles)
            : this(new List<TilesGroupViewModel> { new TilesGroupViewModel(tiles) })
        {
        }

        /// <summary>
        /// One endless group that starts with the given page and asks the pager for the next ones.
        /// </summary>
        public TilesViewModel(List<TileViewModel> tiles, Action<int, int, Action<List<TileViewModel>>> pager, int pageSize)
            : this(new List<TilesGroupViewModel> { new TilesGroupViewModel(tiles, pager, pageSize) })
        {
        }

        public TilesViewModel(List<TilesGroupViewModel> groups)
        {
            Tiles = groups;
            foreach (var group in groups)
            {
                group.AttachTiles(AttachTile);
            }
        }

        public List<TilesGroupViewModel> Tiles { get; private set; }

        public event Action<TileViewModel> TileSelected = t => { };

        public event Action<TileViewModel> DogEarSelected = t => { };

        private void AttachTile(TileViewModel tile)
        {
            tile.SelectCommand = new DelegateCommand(() => TileSelected(tile));
            tile.DogEarCommand = new DelegateCommand(() => DogEarSelected(tile));
        }
    }
}
