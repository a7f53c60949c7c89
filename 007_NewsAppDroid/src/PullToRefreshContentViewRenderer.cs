using System;
using System.ComponentModel;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SwipeRefreshLayout = Android.Support.V4.Widget.SwipeRefreshLayout;
using View = Android.Views.View;
using ScrollView = Android.Widget.ScrollView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.PullToRefreshContentView), typeof(NewsApp.Droid.PullToRefreshContentViewRenderer))]
namespace NewsApp.Droid
{
    /// <summary>
    /// ViewRenderer for a <see cref="PullToRefreshContentView"/>.
    ///
    /// This view host the content and display the SwipeRefreshLayout on it.
    /// </summary>
    public class PullToRefreshContentViewRenderer : SwipeRefreshLayout, IVisualElementRenderer, SwipeRefreshLayout.IOnRefreshListener, IRegisterable
    {
        // If the renderer is attached to the main view, it seems to be called 3 times for initialization.
        // This is one of the lines causing a crash.
        // We split the initialization in two parts, to be sure it will be only called once for initialization.
        // There's no real clean implementation to prevent that issue.
        // This issue is on each renderer created.
        private bool _init = false;

        // This view is used to pack the content with the SwipeRefreshLayout.
        // We keep a reference on that view in order to find it when content is updated and we need to remove it.
        private ViewGroup _packed;

        /// <summary>
        /// Uses the global Forms context, because the renderer factory creates this renderer
        /// without passing a context.
        /// </summary>
        public PullToRefreshContentViewRenderer() : base(Xamarin.Forms.Forms.Context)
        {
        }

        // We need to keep an event for that definition in order to enable the renderer to be correctly instantiate by RendererFactory.
        // See https://developer.xamarin.com/guides/xamarin-forms/custom-renderer/#instantiating-a-renderer.
        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        /// <summary>
        /// Config the next renderer based on the new element.
        /// 
        /// It sets the OnRefreshListener value for Swipe refresh and put the content into the view.
        /// </summary>
        /// <param name="element">The next <see cref="VisualElement"/> to interact with.</param>
        public void SetElement(VisualElement element)
        {
            // Detach from the old element before swapping, so a replaced element no longer drives
            // this view.
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnPropertyChanged;
            }

            Element = element;
            if (Element != null)
            {
                // Content is placed before subscribing, so a Content change during setup does not
                // add the view twice.
                UpdateContent();
                Element.PropertyChanged += OnPropertyChanged;
            }

            // The tracker, colour and refresh listener are set on the first call only, however
            // often SetElement runs.
            if (!_init)
            {
                _init = true;
                Tracker = new VisualElementTracker(this);

                // Reads RefreshView, so this assumes the first element given is a
                // PullToRefreshContentView and not null.
                var color = RefreshView.Color.ToAndroid();
                SetColorSchemeColors(color.ToArgb());
                SetOnRefreshListener(this);
            }

            // raise the element changed event
            if (ElementChanged != null)
            {
                ElementChanged(this, new VisualElementChangedEventArgs(oldElement, Element));
            }
        }

        /// <summary>
        /// Update the content of that SwipeRefreshLayout.
        ///
        /// To work, the SwipeRefreshLayout need to have directly a ViewGroup as child.
        /// That's why it puts the content into a simple view, and return this view.
        /// </summary>
        private void UpdateContent()
        {
            if (RefreshView.Content == null)
            {
                return;
            }

            // The layout holds one content child at a time, so the previous packed view is removed
            // before the new one is added.
            if (_packed != null)
            {
                this.RemoveView(_packed);
            }

            // if the content doesn't have renderer, try to create one
            if (VisualElementTools.GetRenderer(RefreshView.Content) == null)
            {
                VisualElementTools.SetRenderer(RefreshView.Content, RendererFactory.GetRenderer(RefreshView.Content));
            }

            // get the content renderer
            var renderer = VisualElementTools.GetRenderer(RefreshView.Content);

            // save the viewgroup
            _packed = renderer.ViewGroup;
            // then, add it to the SwipeRefreshLayout
            this.AddView(_packed);
        }

        /// <summary>
        /// Override the ViewGroup method for verify if child can scroll up.
        ///
        /// We override that method because our SwipeRefreshLayout will check scroll, but with wrong view.
        /// </summary>
        public override bool CanChildScrollUp()
        {
            // Only ScrollView content reports its real position. Any other content always counts
            // as scrolled, so a pull never starts a refresh there.
            if (_packed is ScrollView)
            {
                var view = _packed as ScrollView;
                return view.ScrollY > 0;
            }

            return true;
        }

        public PullToRefreshContentView RefreshView
        {
            get
            {
                // The cast throws if the element is not a PullToRefreshContentView.
                return Element == null ? null : (PullToRefreshContentView) Element;
            }
        }
        public override bool Refreshing
        {
            get
            {
                return base.Refreshing;
            }
            set
            {
                base.Refreshing = value;
            }
        }

        #region Implementation of SwipeRefreshLayout.IOnRefreshListener
        /// <summary>
        /// Called by the layout when the user pulls. Nothing runs when there is no element or no
        /// command, and the command gets a null parameter.
        /// </summary>
        public void OnRefresh()
        {
            if (RefreshView == null)
            {
                return;
            }

            var command = RefreshView.RefreshCommand;
            if (command == null)
            {
                return;
            }

            command.Execute(null);
        }
        #endregion

        #region Implementation of PropertyChanged
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps the spinner in step with the element's IsRefreshing value.
            if (e.PropertyName == PullToRefreshContentView.IsRefreshingProperty.PropertyName)
            {
                Refreshing = RefreshView.IsRefreshing;
            }
            else if (e.PropertyName == "Content")
            {
                UpdateContent();
            }
        }
        #endregion

        #region Implementation of IVisualElementRenderer
        public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            // Needs content to have been packed first, since _packed is null until then.
            _packed.Measure(widthConstraint, heightConstraint);
            return new SizeRequest(new Size(_packed.MeasuredWidth, _packed.MeasuredHeight));
        }

        public void UpdateLayout()
        {
            // Tracker is null until the first SetElement call.
            if (Tracker == null)
            {
                return;
            }

            Tracker.UpdateLayout();
        }

        public VisualElementTracker Tracker
        {
            get;
            set;
        }

        public ViewGroup ViewGroup
        {
            get
            {
                return this;
            }
        }

        public VisualElement Element
        {
            get;
            set;
        }

        #endregion
    }
}
