/*
 * Builds the swipe pages of a teaser carousel, one per TeaserViewModel item. Each page is a
 * RelativeLayout stacking a gradient image, the teaser picture, a band behind the headline, the
 * headline and a progress bar, with the app theme choosing headline size, color and placement.
 * Each page's headline LayoutParams are kept in _textParameters with the text view, so
 * UpdateLayoutForOffset can move the bottom margin of every live headline at once; DestroyItem
 * drops the entry when the pager discards the page. A touch that lifts on a page runs the item's
 * SelectCommand.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Collections.Generic;
using Java.Interop;
using Android.Graphics.Drawables;
using Java.Lang;
using Xamarin.Forms.Platform.Android;
using NewsApp;
using NewsApp.Droid;
using NewsApp.Resources;
using View = Android.Views.View;
using Color = Android.Graphics.Color;

namespace NewsApp.Droid
{
    internal class TeaserAdapter : PagerAdapter
    {
        readonly Context _context;
        readonly TeaserViewModel _viewModel;
        readonly int _pageWidth;
        readonly int _pageHeight;
        /// <summary>
        /// Holds one entry per page that has been instantiated and not yet destroyed.
        /// </summary>
        List<OffsetHolder> _textParameters;
        /// <summary>
        /// Latest offset, applied as the headline bottom margin when a NasaWorldview or
        /// Illustration page is built afterwards.
        /// </summary>
        int _offset;

        public TeaserAdapter(Context context, TeaserViewModel viewModel, int pageWidth, int pageHeight)
        {
            _context = context;
            _viewModel = viewModel;
            _pageWidth = pageWidth;
            _pageHeight = pageHeight;
            _textParameters = new List<OffsetHolder>();
        }

        /// <summary>
        /// Writes the margin into each live headline's params and requests a layout so the change
        /// is picked up.
        /// </summary>
        public void UpdateLayoutForOffset(int offset)
        {
            _offset = offset;
            foreach(var parameters in _textParameters)
            {
                parameters.LayoutParameters.BottomMargin = offset;
                parameters.TextView.RequestLayout();
            }
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var teaser = _viewModel.Items[position];
            // One params object is shared by the page, picture and gradient views, all sized to
            // the full page.
            var pageLayoutParameters = new AbsListView.LayoutParams(_pageWidth, _pageHeight); 

            var pagerLayout = new RelativeLayout(_context) { LayoutParameters = pageLayoutParameters };
            pagerLayout.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());

            var imageView = new ImageView(_context) 
            { 
                LayoutParameters = pageLayoutParameters 
            };
            imageView.SetScaleType(ImageView.ScaleType.CenterCrop);

            var gradientView = new ImageView(_context) 
            { 
                LayoutParameters = pageLayoutParameters 
            };
            gradientView.SetScaleType(ImageView.ScaleType.FitXy);
            // The gradient is drawn at half opacity and stays hidden unless the default theme
            // branch shows it.
            gradientView.SetImageBitmap(((BitmapDrawable)(Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(_context.Resources, EmbededImages.Gradient))).Bitmap);
            gradientView.Alpha = 0.5f;
            gradientView.Visibility = ViewStates.Gone;

            BorderTextView headlineTextView = new BorderTextView(_context) { Text = teaser.Title }; 

            headlineTextView.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
            headlineTextView.SetMaxLines(2);
            headlineTextView.Ellipsize = TextUtils.TruncateAt.End;
            // Full page width with 5 dp margins on both sides; the FaceToFace branch swaps in a
            // different params object.
            RelativeLayout.LayoutParams layout1Params = new RelativeLayout.LayoutParams(_pageWidth, ViewGroup.LayoutParams.WrapContent);
            layout1Params.RightMargin = layout1Params.LeftMargin = DpPixelTools.ToPixels(5);
            headlineTextView.LayoutParameters = layout1Params;
            headlineTextView.SetPadding(DpPixelTools.ToPixels(3), 0, DpPixelTools.ToPixels(3), DpPixelTools.ToPixels(3));

            var gradientTeaserView = new View(_context);

            var progressBar = new ProgressBar(_context);
            // A 70 px square centered by margins: on a 1080 by 600 page the top margin is 265 and
            // the left 505.
            RelativeLayout.LayoutParams progressLayoutParams = new RelativeLayout.LayoutParams(70, 70);
            progressLayoutParams.TopMargin = _pageHeight / 2 - 35;
            progressLayoutParams.LeftMargin = _pageWidth / 2 - 35;
            progressBar.LayoutParameters = progressLayoutParams;

            var theme = ApplicationSettings.AppTheme;

            // NasaWorldview and Illustration pin a large headline to the bottom; NasaWorldview
            // adds a border and glow, while Illustration limits it to one line.
            if (theme == AppTheme.NasaWorldview || theme == AppTheme.Illustration)
            {
                headlineTextView.TextSize = 30; 
                headlineTextView.SetTextColor(ApplicationColors.Headline.ToAndroid());
                if (theme == AppTheme.NasaWorldview)
                {
                    headlineTextView.DrawBorder = true;
                    headlineTextView.SetShadowLayer(10, 0, 0, ApplicationColors.Color02.ToAndroid());
                }
                else
                {
                    headlineTextView.SetLines(1);
                }
                gradientTeaserView.Visibility = ViewStates.Gone;
                layout1Params.AddRule(LayoutRules.AlignParentBottom);
                // Uses the offset from the last UpdateLayoutForOffset call so new pages line up
                // with existing ones.
                layout1Params.BottomMargin = _offset;
            }
            else if (theme == AppTheme.FaceToFace)
            {
                headlineTextView.TextSize = 22; 
				// ToUpper in .NET leaves ß unchanged, which is why the next line rewrites it as
				// SS.
				headlineTextView.Text = teaser.Title.ToUpper() + " ";
                headlineTextView.Text = headlineTextView.Text.Replace("ß", "SS");
                headlineTextView.LetterSpacing = 0.1f;
                headlineTextView.SetLineSpacing(2f, 1.0f);
                headlineTextView.SetTextColor(ApplicationColors.Color02.ToAndroid());             
                headlineTextView.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());             
                // New wrap-content params without a bottom rule put the headline at the top under
                // a 10 px margin; this object, not the earlier one, is what the offset holder
                // keeps.
                layout1Params = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                layout1Params.LeftMargin = 0;
                layout1Params.TopMargin = 10;
                headlineTextView.LayoutParameters = layout1Params;
                // Measuring with at most the page width and unbounded height gives the wrapped
                // headline height, which sizes the band behind it.
                var widthSpec = View.MeasureSpec.MakeMeasureSpec(_pageWidth, MeasureSpecMode.AtMost);
                var heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                headlineTextView.Measure(widthSpec, heightSpec);
                var activityLayout = new RelativeLayout.LayoutParams(_pageWidth, headlineTextView.MeasuredHeight);
                activityLayout.TopMargin = 10;
                gradientTeaserView.LayoutParameters = activityLayout;
                gradientTeaserView.Alpha = 0;
                gradientTeaserView.SetPadding(0, 10, 0, 0);
                gradientTeaserView.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());
                gradientTeaserView.Visibility = ViewStates.Invisible;
            }
            else
            {
                headlineTextView.TextSize = 22; 
                // Cards puts the headline at the top over a band of Color01 at alpha 127 of 255,
                // about half opacity, sized by measuring the headline the same way.
                if (theme == AppTheme.Cards)
                {
                    headlineTextView.SetTextColor(ApplicationColors.Color02.ToAndroid());
                    var backgroundColor = ApplicationColors.Color01.ToAndroid();
                    backgroundColor.A = 127;
                    gradientTeaserView.SetBackgroundColor(backgroundColor);
                    var widthSpec = View.MeasureSpec.MakeMeasureSpec(_pageWidth, MeasureSpecMode.AtMost);
                    var heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                    headlineTextView.Measure(widthSpec, heightSpec);
                    gradientTeaserView.LayoutParameters = new RelativeLayout.LayoutParams(_pageWidth, headlineTextView.MeasuredHeight);
                    gradientTeaserView.Visibility = ViewStates.Visible;
                }
                else
                {    
                    // Any other theme shows the gradient image and pins white text to the bottom;
                    // no offset margin is applied in this branch.
                    gradientView.Visibility = ViewStates.Visible;
                    headlineTextView.SetTextColor(Color.White);
                    layout1Params.AddRule(LayoutRules.AlignParentBottom);
                    headlineTextView.LayoutParameters = layout1Params;
                }
            }

            // Children stack in add order with later ones drawn above, so the headline and
            // progress bar lie over the picture.
            pagerLayout.AddView(gradientView);
            pagerLayout.AddView(imageView);
            pagerLayout.AddView(gradientTeaserView);
            pagerLayout.AddView(headlineTextView);
            pagerLayout.AddView(progressBar);

            pagerLayout.Touch += (sender, e) =>
            {
                // Only the finger lift selects the teaser; down and move events do nothing here.
                if (e.Event.Action == MotionEventActions.Up)
                {
                    teaser.SelectCommand.Execute(null);
                }
            };
            progressBar.Visibility = ViewStates.Gone;
            // An empty or whitespace image name leaves the picture view without content.
            if (!string.IsNullOrWhiteSpace(teaser.Image))
            {
                NewsApp.Droid.ImageLoader.Load(teaser.Image, imageView);                
            }

            var offsetParams = new OffsetHolder
            {
                LayoutParameters = layout1Params,
                TextView = headlineTextView
            };
            // The tag carries the holder on the page so DestroyItem can find and remove the
            // matching entry.
            pagerLayout.Tag = offsetParams; 
            _textParameters.Add(offsetParams);

            container.AddView(pagerLayout);
            // The page view itself is the key handed to the pager, which is what IsViewFromObject
            // compares against.
            return pagerLayout;

        }

        /// <summary>
        /// Removes the offset entry and the page view from the container.
        /// </summary>
        public override void DestroyItem(View container, int position, Java.Lang.Object @object)
        {
            if (@object is RelativeLayout layout)
            {
                ((ViewGroup)container).RemoveView(layout);
                if (layout.Tag is OffsetHolder offsetHolder)
                {
                    _textParameters.Remove(offsetHolder);
                }
            }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override int Count
        {
            get
            {
                // Read from the view model on each call, so the page count follows the current
                // item list.
                return _viewModel.Items.Count;
            }
        }

        class TeaserMediator : Java.Lang.Object
        {
            public Android.Widget.ImageView Image { get; set; }

            public Android.Widget.ProgressBar Activity { get; set; }

            TeaserItemViewModel _vm;
            public TeaserItemViewModel ViewModel
            {
                get
                {
                    return _vm;
                }
                set
                {
                    _vm = value;
                }
            }

            public TeaserMediator(int pageWidth, int pageHeight, Dictionary<string, Bitmap> images)
            {
            }

            public void LoadImage()
            {
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in View.Tag.
        /// </summary>
        class OffsetHolder : Java.Lang.Object
        {
            public RelativeLayout.LayoutParams LayoutParameters;
            public TextView TextView;
        }
    }
}
