/*
 * A tile view holder that adds no views, does nothing when the view model changes and loads no
 * image, since every override is empty.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace NewsApp.Droid
{
    class RowsTileViewHolder : TileViewHolderBase
    {
		public RowsTileViewHolder (int tileWidth, int tileHeigh) : base (tileWidth, tileHeigh)
		{              
		}

        protected override void OnViewModelChanged (TileViewModel tile)
		{        
		}

        protected override IEnumerable<View> GetTileViews(Context context)
        {
            return new List<View>();
        }

        protected override void LoadImage()
        {
        }
    }
}
