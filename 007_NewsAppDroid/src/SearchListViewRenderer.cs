/*
 * Shows a Forms SearchListView on Android as an ExpandableListView whose groups are flat rows with
 * no children. Each row uses one of three layouts, chosen by the element's SearchElementType. The
 * renderer builds a new adapter from ItemsSource when an element is attached and whenever
 * ItemsSource changes. It listens to the adapter's CategorySelected event, so lifting a finger on
 * a row or a push switch collapses the view and runs the element's Command with that row's index.
 * Touches on the list that no row consumes go to a GestureDetector, and a confirmed single tap
 * runs the Command with -1.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Views;
using Android.Locations;
using Android.Support.V4.App;
using System.Collections.Generic;
using System.Linq;
using Android.Media;
using NewsApp.Resources;
using Android.Net;
using Newtonsoft.Json.Linq;
using Android.Util;
using ListView = Xamarin.Forms.ListView;
using View = Android.Views.View;
using RelativeLayout = Android.Widget.RelativeLayout;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.SearchListView), typeof(NewsApp.Droid.SearchListViewRenderer))]
namespace NewsApp.Droid {
    public class SearchListViewRenderer : ViewRenderer<ListView, ExpandableListView> {
        /// <summary>
        /// A new adapter replaces this one on every LoadData; until the first load it is null and
        /// OnOpen does nothing.
        /// </summary>
        SearchListAdapter _adapter;
        private GestureDetector detector;

        private TapListener listener;

        public SearchListViewRenderer() {

        }

        /// <summary>
        /// The cast holds because the ExportRenderer attribute registers this renderer for
        /// SearchListView; a plain ListView element would throw here.
        /// </summary>
        SearchListView ListView => (SearchListView)Element;

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e) {
            base.OnElementChanged(e);

            var oldElement = (SearchListView)e.OldElement;
            var newElement = (SearchListView)e.NewElement;
            // Unsubscribing the old element stops a detached element from still calling OnOpen on
            // this renderer.
            if (oldElement != null) {
                oldElement.BeforeOpen -= OnOpen;
            }

            // A null new element means the renderer is being detached, so no native control is
            // built.
            if (newElement == null)
                return;

            newElement.BeforeOpen += OnOpen;

            SetNativeControl(new ExpandableListView(Context));
            // Removing the group indicator leaves each row showing only its own inflated layout.
            Control.SetGroupIndicator(null);
            Control.VerticalScrollBarEnabled = false;

            LoadData();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            base.OnElementPropertyChanged(sender, e);

            // Only an ItemsSource replacement rebuilds the rows; other property changes leave the
            // current adapter as it is.
            if (e.PropertyName == ItemsView<Cell>.ItemsSourceProperty.PropertyName) {
                LoadData();
            }
        }

        void LoadData() {
            // With no ItemsSource, whatever adapter was set earlier stays in place.
            if (ListView.ItemsSource == null)
                return;

            // The Navbar colour becomes the adapter's background colour and the Menu colour its
            // foreground colour.
            _adapter = new SearchListAdapter(
                Context, 
                Control, 
                Element.ItemsSource, 
                ApplicationColors.Navbar,ApplicationColors.Menu
                );
            Control.SetAdapter(_adapter);


            this.Control.DividerHeight = 0;

            _adapter.CategorySelected += OnListRowSelected;

            // The detector and listener are made on the first load only and then reused, so the
            // GestureTap keeps the element it was given at that time.
            if (detector == null || listener == null) {
                detector = new GestureDetector(Context, new GestureTap(ListView));
                listener = new TapListener(detector);
            }
            // The list's listener gets only touches that no row consumes. Row listeners return
            // true, so taps on rows never reach the detector.
            Control.SetOnTouchListener(listener);
        }

        /// <summary>
        /// Forwards the element's BeforeOpen request, and ignores it until a control and an adapter
        /// exist.
        /// </summary>
        void OnOpen(int categoryId) {
            if (Control == null)
                return;

            if (_adapter == null)
                return;

            _adapter.ExpandCategory(categoryId);
        }

        /// <summary>
        /// Runs the Command with -1, the same value that a confirmed tap outside the rows sends.
        /// </summary>
        void listClicked() {
            if (ListView.Command != null) {
                ListView.Command.Execute(-1);
            }
        }

        /// <summary>
        /// The id is the row's index in the Position-sorted list, not a field of the element. For
        /// example, tapping the third row sends 2. The view collapses before the Command runs.
        /// </summary>
        void OnListRowSelected(int id) {
            ListView.Collapse();
            if (ListView.Command != null) {
                ListView.Command.Execute(id);
            }
        }
    }

    /// <summary>
    /// Passes every touch to the detector and returns true, so the list keeps receiving the rest of
    /// each gesture.
    /// </summary>
    internal class TapListener : Java.Lang.Object, View.IOnTouchListener {
        private GestureDetector _detector;

        public TapListener(GestureDetector detector) {
            this._detector = detector;
        }

        public bool OnTouch(View v, MotionEvent e) {
            _detector.OnTouchEvent(e);
            return true;
        }
    }

    internal class GestureTap : GestureDetector.SimpleOnGestureListener {
        private SearchListView _list;
        public GestureTap(SearchListView list) {
            this._list = list;
        }
        /// <summary>
        /// The double tap is consumed, so it never becomes a confirmed single tap and does not run
        /// the Command.
        /// </summary>
        public override bool OnDoubleTap(MotionEvent e) {
            return true;
        }

        /// <summary>
        /// This fires only after the double-tap timeout has passed, and -1 marks a tap that was not
        /// on a row.
        /// </summary>
        public override bool OnSingleTapConfirmed(MotionEvent e) {
            if (_list.Command != null) {
                _list.Command.Execute(-1);
            }
            return true;
        }
    }

    /// <summary>
    /// Each SearchElement becomes one group with zero children. A group's type picks the row
    /// layout, its ViewHolder and its binding method.
    /// </summary>
    class SearchListAdapter : BaseExpandableListAdapter {
        readonly Context _context;
        readonly ExpandableListView _listView;
        readonly List<SearchElement> _rootItems;

        private readonly Xamarin.Forms.Color _bgColor;
        private readonly Xamarin.Forms.Color _color;

        readonly Android.Graphics.Bitmap _categoryOpenBitmap;
        readonly Android.Graphics.Bitmap _categoryCloseBitmap;

        /// <summary>
        /// Android uses these values to index its recycled-view pools, so they must run from 0 to
        /// GroupTypeCount - 1.
        /// </summary>
        public static int TYPE_NORMAL = 0;
        public static int TYPE_RESET = 1;
        public static int TYPE_PUSH = 2;
        

        /// <summary>
        /// Starting with an empty handler lets Invoke run even when nobody has subscribed.
        /// </summary>
        public event Action<int> CategorySelected = c => { };

        public SearchListAdapter(Context context, ExpandableListView listView, System.Collections.IEnumerable items, Xamarin.Forms.Color bgColor, Xamarin.Forms.Color color) {
            _context = context;
            _listView = listView;
            // OfType skips items that are not SearchElement, including nulls. OrderBy is stable,
            // so items with Positions 2, 0, 0 give rows in Position order, and the two zeros keep
            // their source order.
            var list = items.OfType<SearchElement>().OrderBy(i => i.Position);
            _rootItems = list.ToList();

            _bgColor = bgColor;
            _color = color;

            _categoryOpenBitmap = MaskLoader.Instance.Load(EmbededImages.CategoryOpenButtonMask, bgColor);
            _categoryCloseBitmap = MaskLoader.Instance.Load(EmbededImages.CategoryCloseButtonMask, bgColor);
        }

        public void ExpandCategory(int categoryId) {
        }

        /// <summary>
        /// Must equal the number of distinct values GetGroupType can return: normal, reset and
        /// push.
        /// </summary>
        public override int GroupTypeCount => 3;

        /// <summary>
        /// PUSH is tested before RESET, and any other type falls through to the normal layout.
        /// </summary>
        public override int GetGroupType(int groupPosition) {
            SearchElement el = _rootItems[groupPosition];
            if (el.SearchElementType == SearchElementType.PUSH) return TYPE_PUSH;
            if (el.SearchElementType == SearchElementType.RESET) return TYPE_RESET;
            return TYPE_NORMAL;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition) {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition) {
            return groupPosition*childPosition;
        }

        /// <summary>
        /// With no children, expanding a group shows no extra rows.
        /// </summary>
        public override int GetChildrenCount(int groupPosition) {
            return 0;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent) {
            var category = _rootItems[groupPosition];

            var root = new RelativeLayout(_context) {
                LayoutParameters = new AbsListView.LayoutParams(parent.Width, DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight))
            };
            
            root.SetBackgroundColor(Android.Graphics.Color.Transparent);
            return root;
        }

        public override Java.Lang.Object GetGroup(int groupPosition) {
            return null;
        }

        /// <summary>
        /// The id is just the position, which is why HasStableIds reports false.
        /// </summary>
        public override long GetGroupId(int groupPosition) {
            return groupPosition;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent) {
            var item = _rootItems[groupPosition];

            int type = GetGroupType(groupPosition);
            
            // Android passes a convertView only from the same group type, so the Tag cast below
            // matches the binder chosen for that type.
            View retView = this.createView(groupPosition, convertView, parent, type);
            if(type == TYPE_PUSH) {
                bindData_push(retView.Tag as ViewHolder_Push, groupPosition);
            } else if(type == TYPE_RESET) {
                bindData_reset(retView.Tag as ViewHolder_Reset, groupPosition);
            } else {
                bindData(retView.Tag as ViewHolder_Normal, groupPosition);
            }
            // A fresh listener on every bind makes a recycled row report its current position, not
            // the position it was first built for.
            var touchListener = new TouchListener(groupPosition);
            touchListener.OpenCategory += OnOpenCategory;

            retView.SetOnTouchListener(touchListener);
            return retView;
        }

        protected View createView(int position, View convertView, ViewGroup parent, int listViewItemType) {
            View row = convertView;

            // Layouts are inflated and holders created only for new rows; recycled rows keep their
            // holder in Tag.
            if (row == null) {
                var category = _rootItems[position];
                if (listViewItemType == TYPE_PUSH) {
                    row = Android.Views.LayoutInflater.From(Xamarin.Forms.Forms.Context).Inflate(Resource.Layout.settings_page_push_row, parent, false);
                    row.Tag = new ViewHolder_Push(row);
                } else if (listViewItemType == TYPE_RESET) {
                    row = Android.Views.LayoutInflater.From(Xamarin.Forms.Forms.Context).Inflate(Resource.Layout.settings_page_reset_row, parent, false);
                    row.Tag = new ViewHolder_Reset(row);
                } else {
                    row = Android.Views.LayoutInflater.From(Xamarin.Forms.Forms.Context).Inflate(Resource.Layout.settings_page_row, parent, false);
                    row.Tag = new ViewHolder_Normal(row);
                }
            }

            return row;
        }

        /// <summary>
        /// The normal row uses the background colour for the row and the foreground colour for the
        /// divider, text and icon backdrop.
        /// </summary>
        private void bindData(ViewHolder_Normal holder, int position) {
            var category = _rootItems[position];
            holder.root.SetBackgroundColor(_bgColor.ToAndroid());
            holder.topDivider.SetBackgroundColor(_color.ToAndroid());

            // The indicator is loaded and recoloured to the background colour on every bind. It is
            // drawn on an image view filled with the foreground colour.
            Android.Graphics.Bitmap originImage = ((Android.Graphics.Drawables.BitmapDrawable)Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(Xamarin.Forms.Forms.Context.Resources, "disclosure_indicator.png")).Bitmap;

            Android.Graphics.Bitmap weapon = ImageUtils.Recolor(originImage, _bgColor.ToAndroid());
            var drawable = new Android.Graphics.Drawables.BitmapDrawable(weapon);
            holder.imageView.SetImageDrawable(drawable);
            holder.imageView.SetBackgroundColor(_color.ToAndroid());

            holder.textView1.SetTextColor(_color.ToAndroid());
            holder.textView2.SetTextColor(_color.ToAndroid());

            holder.textView1.Text = category.Label;
            holder.textView2.Text = category.postLabel;
        }

        /// <summary>
        /// The reset row swaps the colours: the foreground colour fills the row and the background
        /// colour is used for the text.
        /// </summary>
        private void bindData_reset(ViewHolder_Reset holder, int position) {
            var category = _rootItems[position];
            holder.root.SetBackgroundColor(_color.ToAndroid());
            holder.topDivider.SetBackgroundColor(_color.ToAndroid());

            holder.textView1.SetTextColor(_bgColor.ToAndroid());
            holder.textView1.Text = category.Label;
        }
        /// <summary>
        /// The push row's switch shows push_active. Its TouchListener consumes the touch, so the
        /// switch does not flip by itself, and lifting the finger reports the row as selected.
        /// </summary>
        private void bindData_push(ViewHolder_Push holder, int position) {
            var category = _rootItems[position];
            holder.root.SetBackgroundColor(_bgColor.ToAndroid());
            holder.topDivider.SetBackgroundColor(_color.ToAndroid());
            holder.textView1.SetTextColor(_color.ToAndroid());
            holder.textView1.Text = category.Label;
            holder.switchButton.Checked = category.push_active;

            var touchListener = new TouchListener(position);
            touchListener.OpenCategory += OnOpenCategory;

            holder.switchButton.SetOnTouchListener(touchListener);
        }
        

        public override bool IsChildSelectable(int groupPosition, int childPosition) {
            return false;
        }

        /// <summary>
        /// Equals the number of SearchElement items kept from the source, so empty or unmatched
        /// input gives zero rows.
        /// </summary>
        public override int GroupCount => _rootItems.Count;

        public override bool HasStableIds => false;

        private void OnOpenCategory(int categoryIndex) {
            CategorySelected.Invoke(categoryIndex);
        }

        private void OnExpandCategory(int categoryIndex) {
            if (_listView.IsGroupExpanded(categoryIndex)) {
                _listView.CollapseGroup(categoryIndex);
            } else {
                _listView.ExpandGroup(categoryIndex);
            }
        }

        /// <summary>
        /// Finds the row's child views once per inflated row and sets their fixed text sizes and
        /// fonts, so later binds only change colours and text.
        /// </summary>
        class ViewHolder_Normal : Java.Lang.Object {
            public TextView textView1, textView2;
            public RelativeLayout root, topDivider;
            public ImageView imageView;
            

            public ViewHolder_Normal(View rowView) {
                root = (RelativeLayout)rowView.FindViewById(Resource.Id.transparentRoot);
                topDivider = (RelativeLayout)rowView.FindViewById(Resource.Id.lineContainer);
                imageView = (ImageView)rowView.FindViewById(Resource.Id.transparentImageView);
                textView1 = (TextView)rowView.FindViewById(Resource.Id.transparentTextMain);
                textView2 = (TextView)rowView.FindViewById(Resource.Id.transparentTextPost);
                textView1.TextSize = 15;
                textView1.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");

                textView2.TextSize = 11;
                textView2.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
                
            }

        }
        class ViewHolder_Reset : Java.Lang.Object {

            public TextView textView1;
            public RelativeLayout root, topDivider;

            public ViewHolder_Reset(View rowView) {
                root = (RelativeLayout)rowView.FindViewById(Resource.Id.transparentRoot);
                topDivider = (RelativeLayout)rowView.FindViewById(Resource.Id.lineContainer);
                textView1 = (TextView)rowView.FindViewById(Resource.Id.transparentTextMain);
                textView1.TextSize = 15;
                textView1.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
            }
        }
        class ViewHolder_Push : Java.Lang.Object {

            public TextView textView1;
            public RelativeLayout root, topDivider;
            public Android.Widget.Switch switchButton;

            public ViewHolder_Push(View rowView) {
                root = (RelativeLayout)rowView.FindViewById(Resource.Id.transparentRoot);
                topDivider = (RelativeLayout)rowView.FindViewById(Resource.Id.lineContainer);
                this.switchButton = (Android.Widget.Switch)rowView.FindViewById(Resource.Id.pushSwitch);
                textView1 = (TextView)rowView.FindViewById(Resource.Id.transparentTextMain);
                textView1.TextSize = 15;
                textView1.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
            }
        }
        


        /// <summary>
        /// Returns true for every event so it also receives the Up event of the gesture. It then
        /// raises OpenCategory once, when the finger is lifted.
        /// </summary>
        private class TouchListener : Java.Lang.Object, View.IOnTouchListener {
            private readonly int _categoryIndex;

            public event Action<int> OpenCategory = c => { };
            public event Action<int> ExpandCategory = c => { };

            public TouchListener(int categoryIndex) {
                _categoryIndex = categoryIndex;
            }

            public bool OnTouch(View v, MotionEvent e) {
                if (e.Action == MotionEventActions.Up) {
                    OpenCategory(_categoryIndex);
                }

                return true;
            }
        }
    }
}
