using Android.Content;
using Android.Views;
using Android.Widget;
using NewsApp.Resources;
using Xamarin.Forms.Platform.Android;

namespace NewsApp.Droid
{
    /// <summary>
    /// Makes the view of one grid cell for TilesAdapter: a tile through the holder that draws its
    /// usage, a header, a filler or a waiting cell. A recycled view is rebound when its holder fits.
    /// </summary>
    internal class TileFactory
    {
        readonly Context _context;
        readonly int _tileWidth, _tileHeight;

        public bool usedForSearch;

        public TileFactory(Context context, int screenWidth, int tileWidth, int tileHeight, bool forSearch)
        {
            _context = context;
            _tileWidth = tileWidth;
            _tileHeight = tileHeight;
            usedForSearch = forSearch;
        }

        public View CreateTile(TileInfo tile, View convertView)
        {
            switch (tile.Type)
            {
                case TileType.Tile:
                    var holder = CreateHolder(tile.Tile.Usage);
                    var recycled = convertView?.Tag as TileViewHolderBase;
                    if (recycled != null && recycled.GetType() == holder.GetType())
                    {
                        recycled.ViewModel = tile.Tile;
                        return convertView;
                    }
                    holder.InitializeComponents(_context);
                    holder.ViewModel = tile.Tile;
                    return holder.Layout;
                case TileType.Waiting:
                    // Reaching the waiting cell asks the endless group for its next page.
                    tile.LoadMoreData?.Invoke();
                    var waiting = new RelativeLayout(_context) { LayoutParameters = new AbsListView.LayoutParams(_tileWidth, _tileHeight) };
                    var progress = new ProgressBar(_context);
                    var progressParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    progressParams.AddRule(LayoutRules.CenterInParent);
                    waiting.AddView(progress, progressParams);
                    return waiting;
                case TileType.HeaderTitled:
                    var title = new TextView(_context) { Text = tile.HeaderTitle, LayoutParameters = new AbsListView.LayoutParams(_tileWidth, ViewGroup.LayoutParams.WrapContent) };
                    title.SetTextColor(ApplicationColors.Headline.ToAndroid());
                    title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                    return title;
                case TileType.HeaderSpaced:
                    return new View(_context) { LayoutParameters = new AbsListView.LayoutParams(_tileWidth, PlatformSpecific.ElementDistance.ToPixels()) };
                default:
                    // Fake and HeaderFake fill the rest of a row and draw nothing.
                    return new View(_context) { LayoutParameters = new AbsListView.LayoutParams(_tileWidth, ViewGroup.LayoutParams.WrapContent) };
            }
        }

        /// <summary>
        /// The holder is the one that reads the usage's flags: Kilimanjaro (also the search tiles),
        /// Rows, Dortmund for Lifestyle tiles, and the normal tile for the rest.
        /// </summary>
        TileViewHolderBase CreateHolder(TileUsage usage)
        {
            if (usage.IsFlagSet(TileUsage.Kilimanjaro) || usage.IsFlagSet(TileUsage.SecondaryTile) || usage.IsFlagSet(TileUsage.CategoriesTile) || usage.IsFlagSet(TileUsage.TextOnly) || usedForSearch)
            {
                return new KilimanjaroTileViewHolder(_tileWidth, _tileHeight, usedForSearch);
            }
            if (usage.IsFlagSet(TileUsage.Rows))
            {
                return new RowsTileViewHolder(_tileWidth, _tileHeight);
            }
            if (usage.IsFlagSet(TileUsage.Lifestyle))
            {
                return new DortmundTileViewHolder(_tileWidth, _tileHeight);
            }
            return new NormalTileViewHolder(_tileWidth, _tileHeight);
        }
    }
}
