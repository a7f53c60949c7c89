using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace NewsApp.Droid
{
    /// <summary>
    /// A GridView whose header views scroll with the cells: each header takes a whole row in front of
    /// the adapter's cells, and ScrollOffsetChanged reports how far the grid has scrolled, in pixels.
    /// </summary>
    public class HeaderGridView : GridView
    {
        readonly List<View> _headers = new List<View>();
        IListAdapter _adapter;
        bool _showHeaders = true;

        public event Action<int> ScrollOffsetChanged;

        public HeaderGridView(Context context) : base(context)
        {
            Scroll += (s, e) => ScrollOffsetChanged?.Invoke(ScrollOffset());
        }

        public void AddHeaderView(View view, Java.Lang.Object data, bool isSelectable)
        {
            _headers.Add(view);
            WrapAdapter();
        }

        /// <summary>
        /// False hides the header rows; the cells then start at the top.
        /// </summary>
        public bool ShowHeaders
        {
            get { return _showHeaders; }
            set
            {
                if (_showHeaders != value)
                {
                    _showHeaders = value;
                    WrapAdapter();
                }
            }
        }

        public new IListAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
                WrapAdapter();
            }
        }

        int Columns { get { return Math.Max(1, NumColumns); } }

        int HeaderCells { get { return _showHeaders ? _headers.Count * Columns : 0; } }

        void WrapAdapter()
        {
            base.Adapter = _adapter == null && HeaderCells == 0 ? null : new HeaderAdapter(this);
        }

        /// <summary>
        /// Rows above the first visible one (header rows at their own height, cell rows at the height
        /// of the first visible cell plus the spacing) plus the part of that row scrolled off.
        /// </summary>
        int ScrollOffset()
        {
            if (ChildCount == 0)
            {
                return 0;
            }
            var first = GetChildAt(0);
            int offset = -first.Top;
            for (int row = 0; row < FirstVisiblePosition / Columns; row++)
            {
                offset += row < HeaderCells / Columns ? _headers[row].Height : first.Height + VerticalSpacing;
            }
            return offset;
        }

        class HeaderAdapter : BaseAdapter
        {
            readonly HeaderGridView _grid;

            public HeaderAdapter(HeaderGridView grid)
            {
                _grid = grid;
                _grid._adapter?.RegisterDataSetObserver(new Observer(this));
            }

            public override int Count
            {
                get { return _grid.HeaderCells + (_grid._adapter?.Count ?? 0); }
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return position < _grid.HeaderCells ? null : _grid._adapter.GetItem(position - _grid.HeaderCells);
            }

            public override long GetItemId(int position)
            {
                return position < _grid.HeaderCells ? -1 : _grid._adapter.GetItemId(position - _grid.HeaderCells);
            }

            public override int ViewTypeCount
            {
                get { return _grid._adapter?.ViewTypeCount ?? 1; }
            }

            public override int GetItemViewType(int position)
            {
                // Header cells are never recycled into adapter cells.
                return position < _grid.HeaderCells ? AdapterView.ItemViewTypeIgnore : _grid._adapter.GetItemViewType(position - _grid.HeaderCells);
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                if (position >= _grid.HeaderCells)
                {
                    return _grid._adapter.GetView(position - _grid.HeaderCells, convertView, parent);
                }
                var header = _grid._headers[position / _grid.Columns];
                // The header stands in the row's first cell; the others keep its height empty.
                if (position % _grid.Columns == 0)
                {
                    return header;
                }
                return new View(parent.Context) { LayoutParameters = new AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, header.Height) };
            }
        }

        class Observer : Android.Database.DataSetObserver
        {
            readonly HeaderAdapter _adapter;

            public Observer(HeaderAdapter adapter)
            {
                _adapter = adapter;
            }

            public override void OnChanged()
            {
                _adapter.NotifyDataSetChanged();
            }
        }
    }
}
