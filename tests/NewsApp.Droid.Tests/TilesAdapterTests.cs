// TilesAdapter: the cells of the tile grids (start screen, categories, menu) built from the tile groups.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using Header = NewsApp.TilesGroupViewModelHeader;

namespace NewsApp.Droid.Tests
{
    public class TilesAdapterTests
    {
        /// <summary>
        /// Records each offset passed to the endless group's load callback.
        /// </summary>
        readonly List<int> _pagesAskedFrom = new List<int>();

        TilesViewModel Groups()
        {
            // Three groups: three tiles under a titled header; two tiles under a spaced header
            // with a load callback; and one tile with no header.
            var top = new TilesGroupViewModel(Tiles(3)) { Header = new Header { Type = Header.TileGroupHeaderType.HeaderTitled, Title = "Top" } };
            var recent = new TilesGroupViewModel(Tiles(2), (offset, limit, done) => _pagesAskedFrom.Add(offset), 2) { Header = new Header { Type = Header.TileGroupHeaderType.HeaderSpaced } };
            var later = new TilesGroupViewModel(Tiles(1));
            return new TilesViewModel(new List<TilesGroupViewModel> { top, recent, later });
        }

        static IEnumerable<TileViewModel> Tiles(int count)
        {
            return Enumerable.Range(0, count).Select(i => new TileViewModel()).ToList();
        }

        static TileType[] Cells(TilesAdapter adapter)
        {
            // Reads the type of every cell the adapter reports, in position order.
            return Enumerable.Range(0, adapter.Count).Select(i => adapter[i].Type).ToArray();
        }

        [Fact]
        public void The_two_column_grid_gives_headers_a_row_fills_odd_rows_and_waits_at_an_unfinished_endless_group()
        {
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            // Two-column layout. The titled header takes a whole row (HeaderTitled plus
            // HeaderFake); three tiles leave the second row half full, so a Fake fills it; the
            // spaced header takes two cells; two tiles follow; then Waiting. The last group's tile
            // is never reached, because the endless group is not finished.
            var adapter = new TilesAdapter(Android.App.Application.Context, TileUsage.Nebelhorn | TileUsage.StartScreen) { TilesViewModel = Groups() };

            Assert.Equal(new[] { TileType.HeaderTitled, TileType.HeaderFake, TileType.Tile, TileType.Tile, TileType.Tile, TileType.Fake,
                TileType.HeaderSpaced, TileType.HeaderSpaced, TileType.Tile, TileType.Tile, TileType.Waiting }, Cells(adapter));
            Assert.Equal("Top", adapter[0].HeaderTitle);
            // Tiles alternate between columns: left, right, left.
            Assert.Equal(new[] { true, false, true }, new[] { adapter[2].IsLeft, adapter[3].IsLeft, adapter[4].IsLeft });

            // Cell 10 is the Waiting cell; asking it for more calls the group's callback with
            // offset 2, the number of tiles already loaded.
            adapter[10].LoadMoreData();
            Assert.Equal(new[] { 2 }, _pagesAskedFrom);
        }

        [Fact]
        public void The_one_column_menu_has_no_filler_cells()
        {
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            // The left menu has one column: no HeaderFake or Fake cells, and the spaced header
            // takes a single cell.
            var adapter = new TilesAdapter(Android.App.Application.Context, TileUsage.LeftMenu) { TilesViewModel = Groups() };

            Assert.Equal(new[] { TileType.HeaderTitled, TileType.Tile, TileType.Tile, TileType.Tile, TileType.HeaderSpaced, TileType.Tile, TileType.Tile, TileType.Waiting }, Cells(adapter));
        }

        [Fact]
        public void Without_tiles_the_grid_shows_one_waiting_cell()
        {
            Forms.Init(null, null, typeof(MainActivity).Assembly);

            // With no TilesViewModel set, the adapter shows a single Waiting cell.
            Assert.Equal(new[] { TileType.Waiting }, Cells(new TilesAdapter(Android.App.Application.Context, TileUsage.Nebelhorn)));
        }
    }
}
