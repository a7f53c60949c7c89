/*
 * Android renderer for a Facebook post. It inflates a scroll layout with a date, title, image and
 * text, and sets their fonts and colours once in the constructor. It fills the views when the base
 * class calls its Set* overrides for the view model. Like EventViewRenderer, it implements
 * IVisualElementRenderer directly, raises ElementChanged itself and lets a VisualElementTracker
 * keep the layout in step. An empty image, title or date hides that view instead of leaving blank
 * space.
 */
using System;

using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.FacebookItemView), typeof(NewsApp.Droid.FacebookItemViewRenderer))]
namespace NewsApp.Droid
{
    public class FacebookItemViewRenderer : FacebookItemRendererBase, IVisualElementRenderer
    {
        VisualElementTracker _tracker;
        readonly ImageView _imageView;
        readonly Android.Widget.ProgressBar _imageProgress;
        readonly TextView _dateTextView;
        readonly TextView _titleTextView;
        readonly TextView _textTextView;
        readonly Android.Widget.ScrollView _view;

        public FacebookItemViewRenderer()
        {
            var parent = new Android.Widget.RelativeLayout (Xamarin.Forms.Forms.Context);
            // The RelativeLayout only provides layout parameters to the inflated ScrollView, which
            // is not attached to it.
            _view = (Xamarin.Forms.Forms.Context as Activity).LayoutInflater.Inflate (Resource.Layout.FacebookItemView, parent, false).JavaCast<Android.Widget.ScrollView> ();

            _dateTextView = _view.FindViewById<TextView>(Resource.Id.DateTextView);
            // Each renderer builds its typefaces straight from the asset files rather than through
            // TypefaceLoader.
            _dateTextView.Typeface = Typeface.CreateFromAsset(Xamarin.Forms.Forms.Context.Assets, "RobotoCondensed_Regular.ttf");
            _dateTextView.SetTextColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());

            _titleTextView = _view.FindViewById<TextView>(Resource.Id.FacebookTitleTextView);
            _titleTextView.Typeface = Typeface.CreateFromAsset(Xamarin.Forms.Forms.Context.Assets, "RobotoCondensed_Bold.ttf");
            _titleTextView.SetTextColor(NewsApp.Resources.ApplicationColors.SubHeadline.ToAndroid());

            _imageView = _view.FindViewById<ImageView>(Resource.Id.FacebookImageView);
            // The image spans the full width and is TeaserSize.Height + 10 tall, converted by
            // DpPixelTools; a teaser height of 200 passes 210 to the conversion.
            _imageView.LayoutParameters = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, DpPixelTools.ToPixels(NewsApp.Resources.PlatformSpecific.TeaserSize.Height + 10));
            _imageProgress = _view.FindViewById<Android.Widget.ProgressBar>(Resource.Id.ImageProgress);

            _textTextView = _view.FindViewById<TextView>(Resource.Id.TextTextView);
            _textTextView.Typeface = Typeface.CreateFromAsset(Xamarin.Forms.Forms.Context.Assets, "RobotoCondensed_Regular.ttf");
            _textTextView.SetTextColor(NewsApp.Resources.ApplicationColors.Text.ToAndroid());

            _tracker = new VisualElementTracker (this);
        }

        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        public VisualElementTracker Tracker
        {
            get { return _tracker; }
        }

        public ViewGroup ViewGroup
        {
            get { return _view; }
        }

        public VisualElement Element
        {
            get { return VisualElement; }
        }

        protected override void SetImage()
        {
            // An empty image hides the view; a non-empty image makes it visible again, so a
            // reused renderer shows it.
            if(string.IsNullOrEmpty(ViewModel.Image))
            {
                _imageView.Visibility = ViewStates.Gone;
            }
            else
            {
                _imageView.Visibility = ViewStates.Visible;
                ImageLoader.Load(ViewModel.Image, _imageView);
            }
        }

        protected override void SetNoImage()
        {
            // Hides only the loading spinner; the image view's own visibility is left to SetImage.
            _imageProgress.Visibility = ViewStates.Gone;
        }

        protected override void SetTitle()
        {
            // Like the image, an empty title hides the text view and a later title shows
            // it again.
            if(string.IsNullOrEmpty(ViewModel.Title))
            {
                _titleTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                _titleTextView.Visibility = ViewStates.Visible;
                _titleTextView.Text = ViewModel.Title;
            }
        }

        protected override void SetDate()
        {
            // The date is hidden when it is empty or when ApplicationSettings.HideDate equals 1;
            // with any other HideDate value, a non-empty date is shown.
            _dateTextView.Visibility = string.IsNullOrEmpty(ViewModel.Date) || ApplicationSettings.HideDate == 1 ? ViewStates.Gone : ViewStates.Visible;
            _dateTextView.Text = ViewModel.Date;
        }

        protected override void SetText()
        {
            // The body text view stays visible even when the text is empty.
            _textTextView.Text = ViewModel.Text;
        }

        /// <summary>
        /// Stores the new element before raising ElementChanged, so handlers that read Element see
        /// the new one.
        /// </summary>
        public void SetElement(VisualElement element)
        {
            var oldElement = VisualElement;
            VisualElement = element;

            if (ElementChanged != null)
                ElementChanged(this, new VisualElementChangedEventArgs(oldElement, VisualElement));
        }

        public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            // Returns a default, zero SizeRequest, so this renderer asks for no size of its own.
            return new SizeRequest();
        }

        public void UpdateLayout()
        {
            _tracker.UpdateLayout();
        }

        public void Dispose()
        {
            _view.Dispose();
        }
    }
}
