/*
 * Renders push options as a native expandable list. Root categories are the groups and their
 * direct subcategories are the children, and each row has a switch whose toggles reach the Forms
 * element's Command as PushSubscriptionChangedEventArgs. The renderer builds a new adapter
 * whenever ItemsSource is set or changes. When the element raises BeforeOpen, one category is
 * expanded and the others are collapsed. The adapter groups and sorts the categories once, then
 * builds a fresh view for every row request without reusing convertView.
 */
using System;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System.ComponentModel;
using System.Linq;
using NewsApp;
using NewsApp.Droid;
using NewsApp.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ListView = Xamarin.Forms.ListView;
using RelativeLayout = Android.Widget.RelativeLayout;
using Switch = Android.Widget.Switch;

[assembly: ExportRenderer(typeof(PushOptionsListView), typeof(PushOptionsListViewRenderer))]

namespace NewsApp.Droid
{
    public class PushOptionsListViewRenderer : ViewRenderer<ListView, ExpandableListView>
    {
        /// <summary>
        /// Replaced on each LoadData call; OnOpen always works on the current adapter.
        /// </summary>
        PushOptionsMenuAdapter _adapter;

        public PushOptionsListViewRenderer()
        {
        }

        /// <summary>
        /// Typed access to the element, needed to reach its Command.
        /// </summary>
        private PushOptionsListView ListView => (PushOptionsListView)Element;

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);

            var oldListView = (CategoryListView)e.OldElement;
            var newListView = (CategoryListView)e.NewElement;

            // The old element is unsubscribed first, so a replaced element no longer drives
            // expansion of this control.
            if (oldListView != null)
            {
                oldListView.BeforeOpen -= OnOpen;
            }

            if (newListView == null)
            {
                return;
            }

            newListView.BeforeOpen += OnOpen;

            SetNativeControl(new ExpandableListView(Context));
            // The built-in indicator is removed because group rows draw their own arrow image.
            Control.SetGroupIndicator(null);
            Control.VerticalScrollBarEnabled = false;
            // LoadData uses Control, so it must run after SetNativeControl.
            LoadData();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Xamarin.Forms.ListView.ItemsSourceProperty.PropertyName)
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            // With no items, no adapter is made and any earlier adapter is kept.
            if (ListView.ItemsSource == null)
            {
                return;
            }

            _adapter = new PushOptionsMenuAdapter(Context, Control, Element.ItemsSource, ApplicationColors.Navbar, ApplicationColors.Menu);
            Control.SetAdapter(_adapter);
            Control.DividerHeight = 0;

            // Each new adapter gets its own handler. The event args carry the category id and the
            // switch's new state.
            _adapter.SubscriptionChanged += (id, isSubscribed) =>
            {
                var eventArgs = new PushSubscriptionChangedEventArgs
                {
                    CategoryId = id,
                    IsSubscribed = isSubscribed
                };

                ListView.Command.Execute(eventArgs);
            };
        }

        /// <summary>
        /// Called before the menu opens. It does nothing until both the native control and an
        /// adapter exist, for example while ItemsSource is still null.
        /// </summary>
        private void OnOpen(int categoryId)
        {
            if (Control == null)
            {
                return;
            }

            if (_adapter == null)
            {
                return;
            }

            _adapter.ExpandCategory(categoryId);
        }
    }

    /// <summary>
    /// Builds group and child row views straight from category lists fixed at construction. Switch
    /// toggles surface through SubscriptionChanged, and arrow taps expand or collapse groups.
    /// </summary>
    class PushOptionsMenuAdapter : BaseExpandableListAdapter
    {
        readonly Android.Content.Context _context;
        readonly ExpandableListView _listView;
        readonly System.Collections.Generic.List<Category> _rootCategories;
        /// <summary>
        /// Keyed by root id. Every root has an entry, possibly an empty list, so lookups by root id
        /// always find one.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Category>> _childCategories;
        readonly Color _bgColor;
        readonly Color _color;
        /// <summary>
        /// Arrow images are tinted with the background color, loaded once and shared by all group
        /// rows.
        /// </summary>
        readonly Android.Graphics.Bitmap _categoryOpenBitmap;
        readonly Android.Graphics.Bitmap _categoryCloseBitmap;

        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check.
        /// </summary>
        public event Action<int, bool> SubscriptionChanged = delegate { };

        public PushOptionsMenuAdapter(Android.Content.Context context, ExpandableListView listView, System.Collections.IEnumerable items, Color bgColor, Color color)
        {
            _context = context;
            _listView = listView;
            // Items that are not Category are dropped. Sorting by title here fixes the group
            // order, since the roots keep this order.
            var allCategories = items.OfType<Category>().OrderBy(i => i.Title).ToArray();
            // Roots are the categories whose ParentId is zero or negative.
            _rootCategories = allCategories.Where(c => c.ParentId <= 0).ToList();
            // Children are matched only to a root parent and ordered by Position, with ties
            // keeping title order. A category whose parent is itself a child appears in no list.
            // Two roots with the same id make ToDictionary throw.
            _childCategories = _rootCategories.ToDictionary(r => r.Id, r => allCategories
                .Where(c => c.ParentId == r.Id)
                .OrderBy(c => c.Position)
                .ToList());
            _bgColor = bgColor;
            _color = color;
            _categoryOpenBitmap = MaskLoader.Instance.Load(EmbededImages.CategoryOpenButtonMask, bgColor);
            _categoryCloseBitmap = MaskLoader.Instance.Load(EmbededImages.CategoryCloseButtonMask, bgColor);
        }

        public void ExpandCategory(int categoryId)
        {
            // Finds the group position of the root with that id. The id of a child or an unknown
            // id changes nothing.
            var rootGroup = _rootCategories.Select((c, index) => new { c.Id, index }).FirstOrDefault(c => c.Id == categoryId);

            if (rootGroup != null)
            {
                _listView.ExpandGroup(rootGroup.index);

                // Every other group is collapsed, so only the requested one stays open.
                for (var i = 0; i < _rootCategories.Count; i++)
                {
                    if (i != rootGroup.index)
                    {
                        _listView.CollapseGroup(i);
                    }
                }
            }
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            // Rows never go through item objects; views read the category lists directly.
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return groupPosition * childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            var rootCat = _rootCategories[groupPosition];
            // A root without subcategories reports 0, so nothing shows under it.
            return _childCategories[rootCat.Id].Count;
        }

        /// <summary>
        /// Child row: a transparent full-width frame holds a colored inner frame indented by one
        /// row height, so the left strip shows the list behind it. The title sits inside the inner
        /// frame, and the switch sits on the outer frame at the right.
        /// </summary>
        public override Android.Views.View GetChildView(int groupPosition, int childPosition, bool isLastChild, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var rootCat = _rootCategories[groupPosition];
            var childCat = _childCategories[rootCat.Id][childPosition];

            var frame = new RelativeLayout(_context)
            {
                LayoutParameters = new AbsListView.LayoutParams(parent.Width, DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight))
            };

            frame.SetBackgroundColor(Android.Graphics.Color.Transparent);

            // The width is the parent width minus one row height, and the left margin is the same
            // amount, so the inner frame ends at the right edge.
            var childFrameLayoutParams = new RelativeLayout.LayoutParams(parent.Width - DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight), LinearLayout.LayoutParams.MatchParent)
            {
                LeftMargin = DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight)
            };

            var childFrame = new RelativeLayout(_context)
            {
                LayoutParameters = childFrameLayoutParams
            };

            childFrame.SetBackgroundColor(_bgColor.ToAndroid());
            frame.AddView(childFrame);

            var childNameLayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            childNameLayoutParams.AddRule(LayoutRules.CenterVertical);
            // The title is indented a further row height inside the inner frame.
            childNameLayoutParams.LeftMargin = DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight);

            var childName = new TextView(_context)
            {
                Text = childCat.Title,
                TextSize = 17,
                Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf"),
                LayoutParameters = childNameLayoutParams
            };

            childName.SetTextColor(_color.ToAndroid());
            childFrame.AddView(childName);

            var switchlayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            switchlayoutParams.AddRule(LayoutRules.AlignParentRight);
            switchlayoutParams.AddRule(LayoutRules.CenterVertical);

            var switcher = new Switch(_context)
            {
                Checked = childCat.IsSubscribedToPushes(),
                LayoutParameters = switchlayoutParams
            };

            frame.AddView(switcher);
            // The handler captures this child's id and reports the switch's state after each
            // toggle.
            switcher.CheckedChange += (sender, e) => SubscriptionChanged(childCat.Id, switcher.Checked);

            // Every child gets a bottom line except the last one in its group, unless this is the
            // last group. For example, in a group of 3 children, positions 0 and 1 get it, and
            // position 2 gets it only in the final group.
            if (childPosition != _childCategories[rootCat.Id].Count - 1 || groupPosition == _rootCategories.Count - 1)
            {
                var separatorLayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DpPixelTools.ToPixels(1));
                separatorLayoutParams.AddRule(LayoutRules.AlignParentBottom);
                var separator = new Android.Views.View(_context)
                {
                    LayoutParameters = separatorLayoutParams
                };
                separator.SetBackgroundColor(_color.ToAndroid());
                childFrame.AddView(separator);
            }

            return frame;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        /// <summary>
        /// Group row: a square arrow area one row high on the left, the bold title to its right, a
        /// switch at the right and a separator line.
        /// </summary>
        public override Android.Views.View GetGroupView(int groupPosition, bool isExpanded, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            var category = _rootCategories[groupPosition];
            var hasChildren = _childCategories[category.Id].Any();

            var frame = new RelativeLayout(_context)
            {
                LayoutParameters = new AbsListView.LayoutParams(parent.Width, DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight))
            };

            frame.SetBackgroundColor(_bgColor.ToAndroid());

            var arrow = new ImageView(_context)
            {
                Id = 1,
                LayoutParameters = new ViewGroup.LayoutParams(DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight), DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight))
            };

            // A root without children leaves the arrow area blank, with no image and no color.
            if (hasChildren)
            {
                // The open image is shown while the group is expanded and the close image
                // otherwise.
                arrow.SetImageBitmap(isExpanded ? _categoryOpenBitmap : _categoryCloseBitmap);
                arrow.SetBackgroundColor(_color.ToAndroid());
            }

            frame.AddView(arrow);


            var nameLayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            nameLayoutParams.AddRule(LayoutRules.RightOf, arrow.Id);
            nameLayoutParams.AddRule(LayoutRules.CenterVertical);

            var name = new TextView(_context)
            {
                Text = category.Title,
                TextSize = 17,
                Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf"),
                LayoutParameters = nameLayoutParams
            };

            name.SetTextColor(_color.ToAndroid());
            frame.AddView(name);


            var switchlayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            switchlayoutParams.AddRule(LayoutRules.AlignParentRight);
            switchlayoutParams.AddRule(LayoutRules.CenterVertical);

            var switcher = new Switch(_context)
            {
                Checked = category.IsSubscribedToPushes(),
                LayoutParameters = switchlayoutParams
            };

            frame.AddView(switcher);

            var separatorLayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DpPixelTools.ToPixels(1));
            separatorLayoutParams.AddRule(LayoutRules.AlignTop);

            var separator = new Android.Views.View(_context)
            {
                LayoutParameters = separatorLayoutParams
            };

            separator.SetBackgroundColor(_color.ToAndroid());
            frame.AddView(separator);

            switcher.CheckedChange += (sender, e) => SubscriptionChanged(category.Id, switcher.Checked);

            // A bottom line is drawn when the group is open, dividing it from its children, or
            // when it is the last group, closing the list.
            if (isExpanded || groupPosition == _rootCategories.Count - 1)
            {
                var endeparatorLayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DpPixelTools.ToPixels(1));
                endeparatorLayoutParams.AddRule(LayoutRules.AlignParentBottom);

                var endseparator = new Android.Views.View(_context)
                {
                    LayoutParameters = endeparatorLayoutParams
                };

                endseparator.SetBackgroundColor(_color.ToAndroid());
                frame.AddView(endseparator);
            }

            // Each row gets its own listener bound to this group position. It is wired to
            // OnExpandCategory, so a tap on the arrow toggles this group.
            var touchListener = new TouchListener(groupPosition);

            touchListener.ExpandCategory += OnExpandCategory;
            frame.SetOnTouchListener(touchListener);

            return frame;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return false;
        }

        /// <summary>
        /// One group per root category, in title order.
        /// </summary>
        public override int GroupCount  => _rootCategories.Count;

        public override bool HasStableIds  => false;

        class TouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
        {
            readonly int _categoryIndex;

            public event Action<int> ExpandCategory = delegate { };

            public TouchListener(int categoryIndex)
            {
                _categoryIndex = categoryIndex;
            }

            /// <summary>
            /// Returns true for every touch it receives. Only an up event inside the left strip one
            /// row height wide toggles the group; for a 48-pixel strip, a lift at x 30 toggles and
            /// one at x 100 does nothing.
            /// </summary>
            public bool OnTouch(Android.Views.View v, Android.Views.MotionEvent e)
            {
                if (e.Action == MotionEventActions.Up && e.GetX() < DpPixelTools.ToPixels(PlatformSpecific.NavigationListRowHeight))
                {
                    ExpandCategory(_categoryIndex);
                }

                return true;
            }
        }

        /// <summary>
        /// Flips the group between open and closed. Unlike ExpandCategory, the other groups keep
        /// their state.
        /// </summary>
        void OnExpandCategory(int categoryIndex)
        {
            if (_listView.IsGroupExpanded(categoryIndex))
            {
                _listView.CollapseGroup(categoryIndex);
            }
            else
            {
                _listView.ExpandGroup(categoryIndex);
            }
        }
    }
}
