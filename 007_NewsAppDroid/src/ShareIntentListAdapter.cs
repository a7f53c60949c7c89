/*
 * Gives each app in the ResolveInfo array its own row. GetView inflates the given layout only when
 * no recycled row is passed in, then fills that row's icon and label through the package manager.
 * The array is also kept in a field so GetView can index it by position.
 */
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;

namespace NewsApp.Droid
{
    /// <summary>
    /// The rows of ShareHelper's chooser: each app able to receive the text, with its icon and label
    /// (layout list_item_share_intent).
    /// </summary>
    internal class ShareIntentListAdapter : ArrayAdapter<ResolveInfo>
    {
        readonly Context _context;
        readonly int _layoutId;
        readonly ResolveInfo[] _items;

        public ShareIntentListAdapter(Context context, int layoutId, ResolveInfo[] items) : base(context, layoutId, items)
        {
            _context = context;
            _layoutId = layoutId;
            _items = items;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as it is. Inflating with attachToRoot false leaves
            // attaching the row to the list.
            var view = convertView ?? LayoutInflater.From(_context).Inflate(_layoutId, parent, false);
            var packageManager = _context.PackageManager;
            view.FindViewById<ImageView>(Resource.Id.shareIntentIcon).SetImageDrawable(_items[position].LoadIcon(packageManager));
            // The ?. sets a null label text when LoadLabel gives no label back.
            view.FindViewById<TextView>(Resource.Id.shareIntentLabel).Text = _items[position].LoadLabel(packageManager)?.ToString();
            return view;
        }
    }
}
