/*
 * Feeds a native ListView with the items of a FavoritesNativeListView, building a
 * NotificationCellView for each row. The item list is taken from ItemsSource once; when that
 * source reports collection changes, the adapter tells the list to refresh. Push items and other
 * items use separate view types, so recycled cells are reused only for the kind they were built
 * for.
 */
using System.Collections.Generic;
using NewsApp;
using NewsApp.Droid;
using Xamarin.Forms.Platform.Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Specialized;
using Android.Graphics.Drawables;
using Android.Graphics;
using FC = Xamarin.Forms.Color;
using AC = Android.Graphics.Color;
using Xamarin.Forms.Platform.Android.AppCompat;

namespace NewsApp.Droid.Views
{
    internal class FavoritesAndNotificationsNativeListViewAdapter : BaseAdapter<FavoriteAndPushHistoryItemViewModel>
    {
        readonly Activity _context;
        IList<FavoriteAndPushHistoryItemViewModel> _tableItems;

        public FavoritesAndNotificationsNativeListViewAdapter(Activity context, FavoritesNativeListView view)
        {
            _context = context;
            // The cast throws if ItemsSource is not an IList of
            // FavoriteAndPushHistoryItemViewModel.
            _tableItems = (IList<FavoriteAndPushHistoryItemViewModel>)view.ItemsSource;

            if (view.ItemsSource is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += (sender, args) =>
                {
                    NotifyDataSetChanged();
                };
            }
        }

        public override FavoriteAndPushHistoryItemViewModel this[int position]
        {
            get
            {
                return _tableItems[position];
            }
        }

        public override long GetItemId(int position)
        {
            // Ids are positions, so an item's id shifts when items before it are inserted or
            // removed.
            return position;
        }

        public override int Count
        {
            get { return _tableItems.Count; }
        }

        public override int ViewTypeCount
        {
            get { return 2; }
        }

        public override int GetItemViewType(int position)
        {
            // Must stay within 0 to ViewTypeCount minus 1: 1 for push items, 0 for the rest.
            return _tableItems[position].IsPush ? 1 : 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _tableItems[position];
            var view = convertView;
            // A new cell is built with the item's push flag; a recycled cell already has the right
            // kind because GetItemViewType keeps the two kinds apart.
            if (view == null)
               view = new NotificationCellView(_context, item.IsPush);

            NotificationCellView cell = view as NotificationCellView;
            cell.SetViewModel(item);

            return view;
        }
    }
}
