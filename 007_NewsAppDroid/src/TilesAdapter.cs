/*
 * Maps a tiles view model onto a flat, position-indexed list of grid cells for an Android list
 * adapter. The constructor picks one or two columns and the tile size from the usage flags.
 * CreateTilesMap turns each group's header, items and loading state into TileInfo entries keyed 0,
 * 1, 2 and so on, and GetView asks the tile factory to build or reuse a view for each entry.
 * Replacing the view model or receiving new data from an endless group rebuilds the map and
 * notifies the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using NewsApp.Resources;
using Newtonsoft.Json.Linq;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using NewsApp.Droid.Views.Tiles;
using NewsApp.Droid.PullToRefresh;
using AbsListView = Android.Widget.AbsListView;

namespace NewsApp.Droid
{
	/// <summary>
	/// One grid cell: its kind and, for item cells, the view model and whether the item sits at an
	/// even index within its group.
	/// </summary>
	internal class TileInfo
	{
		public TileViewModel Tile;
		public TileType Type;
		public Action LoadMoreData;
		public bool IsLeft;
		public string HeaderTitle;
	}

    internal class TilesAdapter : BaseAdapter<TileInfo> 
    {
        readonly Context _context;
		readonly TileFactory _tilesFactory;
	    TilesViewModel _tilesViewModel;
		readonly bool _isOneColumn;

        public TilesAdapter(Context context, TileUsage usage, bool forSearch = false)
        {
            _context = context;

			// All sizes are in pixels. Only the last branch splits the width, so a 1080-pixel
			// screen gives two 540-pixel columns and leaves _isOneColumn false.
			int screenWidth = PlatformSpecific.ScreenWidth.ToPixels();
		    int tileWidth, tileHeight;

			if (usage.IsFlagSet(TileUsage.BigMenu) && usage.IsFlagSet(TileUsage.StartScreen))
		    {
			    _isOneColumn = true;
				tileWidth = screenWidth;
				tileHeight = PlatformSpecific.TileRowStartScreenItemHeight.ToPixels() + PlatformSpecific.ElementDistance.ToPixels();
		    }
			else if (usage.IsFlagSet(TileUsage.LeftMenu))
			{
				_isOneColumn = true;
				tileWidth = screenWidth;
				tileHeight = PlatformSpecific.TileItemHeight.ToPixels() + PlatformSpecific.ElementDistance.ToPixels();
			}
			else if (usage.IsFlagSet(TileUsage.WhiteMagazine))
			{
				_isOneColumn = true;
				tileWidth = screenWidth;
				tileHeight = screenWidth;
			}
			else
			{
				tileWidth = screenWidth / 2;
				tileHeight = PlatformSpecific.TileItemHeight.ToPixels() + PlatformSpecific.ElementDistance.ToPixels();
			}

			_tilesFactory = new TileFactory(_context, screenWidth, tileWidth, tileHeight, forSearch);
			_tilesFactory.usedForSearch = forSearch;
		    CreateTilesMap();
		}

		public TilesViewModel TilesViewModel
        {
	        get { return _tilesViewModel; }
            set
            {
				// Handlers are moved from the old model's endless groups to the new one's, so only
				// the current model can rebuild the map; assigning the same instance does nothing.
				if(_tilesViewModel != value)
				{
					if (_tilesViewModel != null)
					{
						foreach(TilesGroupViewModel g in _tilesViewModel.Tiles.Where(g => g.IsEndless))
						{
							g.NewDataRecieved -= OnEndlessNewData;
						}
					}
					_tilesViewModel = value;
					if (_tilesViewModel != null)
					{
						foreach(TilesGroupViewModel g in _tilesViewModel.Tiles.Where(g => g.IsEndless))
						{
							g.NewDataRecieved += OnEndlessNewData;
						}
					}
					CreateTilesMap();
					NotifyDataSetChanged();
				}
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

		public override TileInfo this[int index] { get { return _tilesMap[index]; } }

		public override int Count { get { return _tilesMap.Count; } }

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var tile = _tilesMap[position];
			return _tilesFactory.CreateTile(tile, convertView);
		}

		#region Adapter optimazations

		/// <summary>
		/// Android expects every value from GetItemViewType to be below this count, which covers
		/// the six TileType values this adapter produces.
		/// </summary>
		public override int ViewTypeCount { get { return 6; } }

		public override int GetItemViewType(int position)
		{
			var tile = _tilesMap[position];
			return (int)tile.Type;
		}

		void OnEndlessNewData()
		{
			CreateTilesMap();
			NotifyDataSetChanged();
		}

		#endregion

		#region Tile Views

		Dictionary<int, TileInfo> _tilesMap;

		void CreateTilesMap()
		{
			_tilesMap = new Dictionary<int, TileInfo>();

			// With no view model, the list shows a single waiting cell.
			if (_tilesViewModel == null)
			{
				_tilesMap.Add(0, new TileInfo { Type = TileType.Waiting });
				return;
			}

			// One column: each header takes one row and items follow directly.
			if (_isOneColumn)
			{
				int position = 0;
				foreach (var group in _tilesViewModel.Tiles)
				{
					if (group.Header != null)
					{
						if (group.Header.Type == TilesGroupViewModelHeader.TileGroupHeaderType.HeaderSpaced)
						{
							_tilesMap[position] = new TileInfo { Type = TileType.HeaderSpaced };
							position++;
						}
						else
						{
							_tilesMap[position] = new TileInfo { Type = TileType.HeaderTitled, HeaderTitle = group.Header.Title };
							position++;
						}
					}
					var count = group.Count;
					// An endless group that is not completed leaves its last item out of the map.
					// A Waiting cell is placed after the others and the loop stops, so later
					// groups are not shown until the group completes.
					if (group.IsEndless && !group.IsCompleted)
						count--;
					for (int i = 0; i < count; i++)
					{
						_tilesMap[position] = new TileInfo { Type = TileType.Tile, Tile = group[i], IsLeft = i % 2 == 0 };
						position++;
					}
					if(group.IsEndless && !group.IsCompleted)
					{
						_tilesMap[position] = new TileInfo { Type = TileType.Waiting };
						_tilesMap[position].LoadMoreData = () =>
						{
							var vm = group[group.Count - 1];
							return;
						};
						break;
					}
				}
				return;
			}

			// Two columns: every header fills both cells of a row with a second HeaderSpaced or
			// HeaderFake entry, and an odd item count is padded with a Fake cell, so each group
			// starts on the left. For example, a titled header with three items gives
			// HeaderTitled, HeaderFake, three Tiles and a Fake, at keys 0 to 5.
			int mapIndex = 0;
			foreach (TilesGroupViewModel group in _tilesViewModel.Tiles)
			{
				if(group.Header != null)
				{
					if (group.Header.Type == TilesGroupViewModelHeader.TileGroupHeaderType.HeaderSpaced)
					{
						_tilesMap[mapIndex] = new TileInfo { Type = TileType.HeaderSpaced };
						mapIndex++;
						_tilesMap[mapIndex] = new TileInfo { Type = TileType.HeaderSpaced };
						mapIndex++;
					}
					else if(group.Header.Type == TilesGroupViewModelHeader.TileGroupHeaderType.HeaderTitled)
					{
						_tilesMap[mapIndex] = new TileInfo { Type = TileType.HeaderTitled, HeaderTitle = group.Header.Title };
						mapIndex++;

						_tilesMap[mapIndex] = new TileInfo { Type = TileType.HeaderFake };
						mapIndex++;
					}
				}
				var count = group.Count;
				if (group.IsEndless && !group.IsCompleted)
					count--;
				for (int i = 0; i < count; i++)
				{
					_tilesMap[mapIndex] = new TileInfo { Type = TileType.Tile, Tile = group[i], IsLeft = i % 2 == 0 };
					mapIndex++;
				}
				if (count % 2 == 1)
				{
					_tilesMap[mapIndex] = new TileInfo { Type = TileType.Fake };
					mapIndex++;
				}

				if (group.IsEndless && !group.IsCompleted)
				{
					_tilesMap[mapIndex] = new TileInfo { Type = TileType.Waiting };
					_tilesMap[mapIndex].LoadMoreData = () =>
					{
						var vm = group[group.Count - 1];
						return;
					};
					break;
				}
			}
		}

		#endregion

	}
}
