/*
 * Android Xamarin.Forms renderer for ArticleView that builds the native article screen from an
 * inflated layout and keeps it in step with the view model. The constructor inflates the layout
 * once, picks the Theme4 or the standard header layout, styles every view with the app colours and
 * wires the touch, scroll and web client events. The protected Set… overrides copy view-model
 * values into those views and re-check the theme, because some views exist in only one layout.
 * Article HTML goes into a web view that starts transparent and fades in when its page finishes.
 * Scrolling near the end loads more bottom content, and text-to-speech reads the article as a
 * queue of sentences.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;

using Android.App;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Gms.Maps;
using Android.Runtime;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Graphics.Drawables;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views.Animations;
using Android.Support.V4.Widget;
using Android.Animation;
using HtmlAgilityPack;
using Android.Provider;

using View = Android.Views.View;
using WebView = Android.Webkit.WebView;
using RelativeLayout = Android.Widget.RelativeLayout;
using ProgressBar = Android.Widget.ProgressBar;
using Button = Android.Widget.Button;
using ImageButton = Android.Widget.ImageButton;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.ArticleView), typeof(NewsApp.Droid.ArticleViewRenderer))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Acts as the native renderer itself through IVisualElementRenderer: ViewGroup exposes the
    /// inflated SwipeRefreshLayout, and Element forwards to the VisualElement held by the base
    /// class.
    /// </summary>
    public class ArticleViewRenderer : ArticleRendererBase, IVisualElementRenderer ,IDisposable
    {
        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        private VisualElementTracker _tracker;

        public VisualElementTracker Tracker
        {
            get
            {
                return _tracker;
            }
        }

        public ViewGroup ViewGroup
        {
            get
            {
                return _view;
            }
        }

        public VisualElement Element
        {
            get
            {
                return VisualElement;
            }
        }

        /// <summary>
        /// Pieces of the Theme4 author line; setAuthor and SetDate fill them, and updateAuthorLabel
        /// joins them, so an empty string means that piece is left out.
        /// </summary>
        private string _authorStr = string.Empty;
        private string _dateStr = string.Empty;
        private string _commentsStr = string.Empty;

        /// <summary>
        /// Scroll container whose Scrolled event drives loading of bottom content.
        /// </summary>
        readonly NoChildFocusScrollView _scrollView;

        readonly ImageView _featureImageView;
        readonly TextView _dateTextView;
        readonly TextView _titleTextView;
        readonly WebView _contentWebView, _commentsWebView;
        readonly RelativeLayout _commentsWebViewHeader;
        /// <summary>
        /// Each web view is wired to its own PageFinishedWebViewClient; when the 3458 comments
        /// branch runs, this field ends up holding the comments web view's client.
        /// </summary>
        PageFinishedWebViewClient _webClient;
        readonly ProgressBar _loadingProgress;

        readonly FrameLayout _mapBlock;
        readonly View _mapSeparator;
        readonly ImageButton _shareButton;

        readonly View _commentsHeader;
        readonly TextView _commentsHeaderTitle;
        readonly View _commentsHeaderBackground;
        readonly ImageView _commentsHeaderAddCommentButton;
        readonly ExpandableExapandableListView _commentsView;
        readonly CommentsAdapter _commentsAdapter;

        readonly SwipeRefreshLayout _view;
        /// <summary>
        /// The map is set up once, on the first SetMap call with a map, and _mapInited guards
        /// against repeating that setup.
        /// </summary>
        GoogleMap _map;
        bool _mapInited;
        readonly ProgressBar _bottomLoadingProgress;

        readonly View _relatedPostsHeader;
        readonly View _relatedPostsHeaderBackground;
        readonly TextView _relatedPostsHeaderTitle;
        readonly GridView _relatedPostsGrid;
        readonly TilesAdapter _relatedPostsAdapter;
        readonly ImageButton _textToSpeechButton;
        /// <summary>
        /// Text-to-speech state: the engine is created lazily, and the language and sentence array
        /// are built on the first button click by initTextToSpeech.
        /// </summary>
        public TextToSpeechImplementation _textToSpeech;
        global::Java.Util.Locale _textToSpeech_lang;
        string[] _textToSpeech_TextArray;
        /// <summary>
        /// Play and stop icons, both recoloured with Color01, that the button switches between.
        /// </summary>
        Android.Graphics.Drawables.BitmapDrawable _textToSpeech_play_drawable;
        Android.Graphics.Drawables.BitmapDrawable _textToSpeech_stop_drawable;
        private readonly TextView ImageCaption;
        private readonly TextView ImageCopyright;

        private readonly TextView _categoryTextView;
        private readonly TextView _authorLabel;

        readonly View _titleBackgroundView;
        readonly View _normalTitleLayout;

        /// <summary>
        /// Pixel size of the feature image, set only when the original-size setting is on and the
        /// bitmap loaded; UpdateTeaserSize uses it to keep that aspect ratio.
        /// </summary>
        Android.Util.Size _originalImageSize;

        public ArticleViewRenderer()
        {
            // The root only supplies layout parameters to the inflater; attachToRoot is false, so
            // the inflated SwipeRefreshLayout is not added to it.
            var root = new RelativeLayout(Forms.Context);

		    var inflater = (Forms.Context as Activity).LayoutInflater;
            _view = inflater.Inflate(Resource.Layout.ArticleView, root, false).JavaCast<SwipeRefreshLayout>();
            // Leaving the window pauses the content web view; SetPlay calls OnResume before
            // reloading the content.
            _view.ViewDetachedFromWindow += (object sender, View.ViewDetachedFromWindowEventArgs e) =>
            {
                _contentWebView.OnPause();
            };
            _view.Refresh += OnRefreshStarted;

            _scrollView = _view.FindViewById<NoChildFocusScrollView>(Resource.Id.scrollView);
            // Asks for more bottom content once the visible bottom edge reaches the bottom
            // progress bar, e.g. y 1200 plus height 800 gives 2000, which passes a bar at 1950.
            _scrollView.Scrolled += async (y) =>
            {
                if (y + _scrollView.Height >= _bottomLoadingProgress.GetY())
                {
                    await ViewModel.LoadBottomContent();
                }
            };

            _dateTextView = ((TextView)_view.FindViewById(Resource.Id.dateTextView));
            _dateTextView.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "RobotoCondensed_Regular.ttf");
            _dateTextView.SetTextColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            // Recoloured read button bitmap; in the standard layout it becomes the text-to-speech
            // play icon.
            Bitmap btm = ((BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, "read_button.png")).Bitmap;
            Bitmap  bitmap = ImageUtils.Recolor(btm, NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            BitmapDrawable drawable = new BitmapDrawable(bitmap);

            // Theme4 uses the headline, category and author views; the other themes use the title
            // view and the text-to-speech button, so each group of fields is assigned in only one
            // branch.
            if (ApplicationSettings.AppTheme == AppTheme.Theme4)
            {
                _titleTextView = ((TextView)_view.FindViewById(Resource.Id.headlineView));
                _titleTextView.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "OpenSans_Bold.ttf");
                _titleTextView.SetTextColor(NewsApp.Resources.ApplicationColors.Headline.ToAndroid());
                _titleTextView.LetterSpacing = 0.03f;
                // The negative extra line spacing tightens the upper-case headline lines.
                _titleTextView.SetLineSpacing(-12, 1);
                _titleTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, 30);

                _categoryTextView = ((TextView)_view.FindViewById(Resource.Id.categoryLabel));
                _categoryTextView.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "OpenSans_Bold.ttf");
                _categoryTextView.SetTextColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
                _categoryTextView.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());

                _titleBackgroundView = _view.FindViewById(Resource.Id.titleBackgroundView);
                _titleBackgroundView.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
                _titleBackgroundView.Visibility = ViewStates.Visible;

                _authorLabel = ((TextView)_view.FindViewById(Resource.Id.authorLabel));
                _authorLabel.SetTextColor(NewsApp.Resources.ApplicationColors.Headline.ToAndroid());
                _authorLabel.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "OpenSans_Bold.ttf");
            }
            else
            {
                _titleTextView = ((TextView)_view.FindViewById(Resource.Id.titleTextView));
                _titleTextView.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "RobotoCondensed_Bold.ttf");
                _titleTextView.SetTextColor(NewsApp.Resources.ApplicationColors.Headline.ToAndroid());

                _textToSpeech_play_drawable = new BitmapDrawable(bitmap);
                btm = ((BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, "stop_button.png")).Bitmap;
                bitmap = ImageUtils.Recolor(btm, NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
                _textToSpeech_stop_drawable = new BitmapDrawable(bitmap);
                _textToSpeechButton = ((ImageButton)_view.FindViewById(Resource.Id.textToSpeechButton));
                _textToSpeechButton.SetBackgroundDrawable(_textToSpeech_play_drawable);
                _textToSpeechButton.Click += OnTextToSpeechButtonClick;

                _normalTitleLayout = _view.FindViewById(Resource.Id.normalTitleLayout);
                _normalTitleLayout.Visibility = ViewStates.Visible;
            }

            _featureImageView = ((ImageView)_view.FindViewById(Resource.Id.featureImageView));
            // The extra 10 dp in height matches the 10 dp bottom padding set next, so the image
            // area keeps the teaser height.
            _featureImageView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, DpPixelTools.ToPixels(NewsApp.Resources.PlatformSpecific.TeaserSize.Height + 10));
            _featureImageView.SetPadding(0, 0, 0, DpPixelTools.ToPixels(10));
            ImageCaption = (TextView)_view.FindViewById(Resource.Id.ImageCaption);
            ImageCaption.SetTextColor(NewsApp.Resources.ApplicationColors.Headline.ToAndroid());
            ImageCopyright = (TextView)_view.FindViewById(Resource.Id.ImageCopyright);
            ImageCopyright.SetTextColor(NewsApp.Resources.ApplicationColors.Headline.ToAndroid());

            _contentWebView = (WebView)_view.FindViewById(Resource.Id.contentWebView);
            var webSettings = _contentWebView.Settings;
            // The " InAppBrowser" suffix is added to whatever user agent the web view already
            // reports.
            webSettings.UserAgentString += " InAppBrowser";
            webSettings.JavaScriptEnabled = true;
            webSettings.DomStorageEnabled = true;
            // AlwaysAllow lets the loaded article page fetch resources over plain HTTP as well as
            // HTTPS.
            webSettings.MixedContentMode = MixedContentHandling.AlwaysAllow;
            _contentWebView.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            // The client's events feed page completion, link navigation and loading state back to
            // this renderer.
            _webClient = new PageFinishedWebViewClient();
            _webClient.PageFinished += OnPageFinished;
            _webClient.UrlLoadingStarted += OnUrlLoadingStarted;
            _webClient.StartLoadingStatus += setStartLoadingStatus;
            _webClient.StopLoadingStatus += setStopLoadingStatus;
            _contentWebView.SetWebViewClient(_webClient);
            // The content starts fully transparent; OnPageFinished fades it in.
            _contentWebView.Alpha = 0;


            _loadingProgress = (ProgressBar)_view.FindViewById(Resource.Id.loadingProgress);
            // Multiply tints the indeterminate spinner with the app colour.
            _loadingProgress.IndeterminateDrawable.SetColorFilter(NewsApp.Resources.ApplicationColors.Color01.ToAndroid(), PorterDuff.Mode.Multiply);

            _mapBlock = (FrameLayout)_view.FindViewById(Resource.Id.mapBlock);
            _mapSeparator = _view.FindViewById(Resource.Id.mapSeparator);
            _mapSeparator.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());

            _shareButton = (ImageButton)_view.FindViewById(Resource.Id.shareButton);
            btm = ((BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, "sharing.png")).Bitmap;
            bitmap = ImageUtils.Recolor(btm, NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            drawable = new BitmapDrawable(bitmap);
            _shareButton.SetBackgroundDrawable(drawable);
            _shareButton.Click += OnShareButtonClick;

            _bottomLoadingProgress = (ProgressBar)_view.FindViewById(Resource.Id.bottomLoadingProgress);
            _bottomLoadingProgress.IndeterminateDrawable.SetColorFilter(NewsApp.Resources.ApplicationColors.Color01.ToAndroid(), PorterDuff.Mode.Multiply);

            _commentsHeader = _view.FindViewById(Resource.Id.commentsHeader);
            _commentsHeaderBackground = _view.FindViewById(Resource.Id.commentsHeaderBackground);
            _commentsHeaderBackground.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            _commentsHeaderTitle = ((TextView)_view.FindViewById(Resource.Id.commentsHeaderTitle));
            _commentsHeaderTitle.SetTextColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            _commentsHeaderTitle.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "RobotoCondensed_Bold.ttf");
            _commentsHeaderAddCommentButton = ((ImageView)_view.FindViewById(Resource.Id.commentsHeaderAddCommentButton));
            btm = ((BitmapDrawable)ResourceManager.GetDrawable(Forms.Context.Resources, NewsApp.Resources.EmbededImages.AddCommentMask)).Bitmap;
            bitmap = ImageUtils.Recolor(btm, NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            _commentsHeaderAddCommentButton.SetImageBitmap(bitmap);
            var addCommentButtonMask = _view.FindViewById(Resource.Id.commentsHeaderAddCommentButtonBackground);
            addCommentButtonMask.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            // The add-comment command runs only on the finger-up event, so one tap fires it once
            // and not also on the down event.
            _commentsHeaderAddCommentButton.Touch += (object sender, View.TouchEventArgs e) =>
            {
                if (e.Event.Action == MotionEventActions.Up)
                {
                    ViewModel.Comments.AddCommentCommand.Execute(null);
                }
            };

            _commentsView = ((ExpandableExapandableListView)_view.FindViewById(Resource.Id.commentsView));
            _commentsView.IsExpanded = true;
            // Passing null removes the expand/collapse arrow from each group row.
            _commentsView.SetGroupIndicator(null);
            _commentsAdapter = new CommentsAdapter((Forms.Context as Activity));
            _commentsView.SetAdapter(_commentsAdapter);
            _commentsView.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            _commentsView.Divider = new ColorDrawable(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            _commentsView.DividerHeight = DpPixelTools.ToPixels(2);
            _commentsView.SetChildDivider(new ColorDrawable(NewsApp.Resources.ApplicationColors.Color02.ToAndroid()));


            _relatedPostsHeader = _view.FindViewById(Resource.Id.relatedPostsHeader);
            _relatedPostsHeaderTitle = ((TextView)_view.FindViewById(Resource.Id.relatedPostsHeaderTitle));

            // Only when App.Config.AppId equals 3458 are the comments web view and its header
            // fetched, styled and shown; otherwise _commentsWebView and _commentsWebViewHeader
            // stay null, which later checks rely on.
            if (App.Config.AppId == 3458)
            {
                _relatedPostsHeaderTitle.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "OpenSans_Bold.ttf");

                _commentsHeaderTitle.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "OpenSans_Bold.ttf");

                _commentsWebView = (WebView)_view.FindViewById(Resource.Id.commentsWebView);
                _commentsWebViewHeader = (RelativeLayout)_view.FindViewById(Resource.Id.commentsWebViewHeader);
                var webViewTitle = (TextView)_view.FindViewById(Resource.Id.commentsWebViewTitle);
                webViewTitle.SetTextColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
                webViewTitle.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "OpenSans_Bold.ttf");
                _commentsWebViewHeader.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
                var commentsWebSettings = _commentsWebView.Settings;
                commentsWebSettings.UserAgentString += " InAppBrowser";
                commentsWebSettings.JavaScriptEnabled = true;
                commentsWebSettings.DomStorageEnabled = true;
                _commentsWebView.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
                _webClient = new PageFinishedWebViewClient();
                _webClient.PageFinished += OnPageFinished;
                _webClient.UrlLoadingStarted += OnUrlLoadingStarted;

                _commentsWebView.SetWebViewClient(_webClient);

                // Unlike the content web view, the comments web view is fully opaque from the
                // start.
                _commentsWebView.Alpha = 1;

                _commentsWebView.Visibility = ViewStates.Visible;
                _commentsWebViewHeader.Visibility = ViewStates.Visible;
            }
            else
            {
                _relatedPostsHeaderTitle.Typeface = Typeface.CreateFromAsset(Forms.Context.Assets, "RobotoCondensed_Bold.ttf");
            }

            _relatedPostsHeaderBackground = _view.FindViewById(Resource.Id.relatedPostsHeaderBackground);
            _relatedPostsHeaderBackground.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            _relatedPostsHeaderTitle.SetTextColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            _relatedPostsHeaderTitle.Text = NewsApp.Resources.ApplicationLanguage.ThisMightInterestYouAsWell;
            _relatedPostsGrid = (GridView)_view.FindViewById(Resource.Id.relatedPostsGrid);
            _relatedPostsGrid.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            // The Text style shows related posts as a single column list; any other style uses two
            // columns.
            _relatedPostsGrid.NumColumns = ApplicationSettings.RelatedPostsStyle == RelatedPostsStyle.Text ? 1 : 2;
            // The tile usage flags combine the configured related-post style with the
            // RelatedPostsView flag.
            _relatedPostsAdapter = new TilesAdapter(Forms.Context, ApplicationSettings.RelatedPostsStyle.ToTileUsage() | TileUsage.RelatedPostsView);
            _relatedPostsGrid.Adapter = _relatedPostsAdapter;

            // Created last, once every view it may track has been found and styled.
            _tracker = new VisualElementTracker(this);
        }

        /// <summary>
        /// Moves the SizeChanged subscription from the old element to the new one, so only the
        /// current element resizes the feature image, then raises ElementChanged with both
        /// elements.
        /// </summary>
        public void SetElement(VisualElement element)
        {
            var oldElement = VisualElement;
            VisualElement = element;

            if (oldElement != null)
            {
                oldElement.SizeChanged -= UpdateTeaserSize;
            }
            VisualElement.SizeChanged += UpdateTeaserSize;

            if (ElementChanged != null)
            {
                ElementChanged(this, new VisualElementChangedEventArgs(oldElement, VisualElement));
            }
        }

        /// <summary>
        /// Recomputes the feature image height when the element resizes, e.g. width 360 and an
        /// original 1200 by 800 image give a scale of 0.3 and a height of 240, then 250 with the
        /// padding.
        /// </summary>
        private void UpdateTeaserSize(object obj, EventArgs args)
        {
            double height;
            // The original aspect ratio is kept only when the original-size setting is on and a
            // bitmap size is known; otherwise the teaser height-to-width ratio is used.
            if (_originalImageSize != null && ApplicationSettings.UseFeatureImageOriginalSize == 1)
            {
                var s = ElementWidth / _originalImageSize.Width;
                height = _originalImageSize.Height * s;
            }
            else
            {
                var aspectRatio = NewsApp.Resources.PlatformSpecific.TeaserSize.Height / NewsApp.Resources.PlatformSpecific.TeaserSize.Width;
                height = ElementWidth * aspectRatio;
            }
            _featureImageView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, DpPixelTools.ToPixels(height + 10));
        }

        /// <summary>
        /// Returns a default SizeRequest instead of measuring the native layout.
        /// </summary>
        public SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            return new SizeRequest();
        }

        public void UpdateLayout()
        {
            _tracker.UpdateLayout();
        }

        /// <summary>
        /// Before layout the element's width is 1 or less, so the teaser width is used as a
        /// fallback to keep scale factors positive.
        /// </summary>
        private float ElementWidth
        {
            get
            {
                return Element.Width > 1 ? (float)Element.Width : (float)NewsApp.Resources.PlatformSpecific.TeaserSize.Width;
            }
        }

        /// <summary>
        /// Hides the image when there is no URL; with the original-size setting the bitmap is
        /// loaded first to read its size, e.g. 1000 by 500 at width 360 gives a scale of 0.36 and a
        /// height of 180.
        /// </summary>
        protected override async void SetFeatureImage()
        {
            if (string.IsNullOrEmpty(ViewModel.FeatureImage))
            {
                _featureImageView.Visibility = ViewStates.Gone;
                return;
            }
            _featureImageView.Visibility = ViewStates.Visible;
            if (ApplicationSettings.UseFeatureImageOriginalSize == 1)
            {
                try
                {
                    var bitmap = await ImageLoader.LoadImageAsync(ViewModel.FeatureImage);
                    var bitmapInfo = bitmap.GetBitmapInfo();
                    _originalImageSize = new Android.Util.Size((int)bitmapInfo.Width, (int)bitmapInfo.Height);

                    double width = _originalImageSize.Width;
                    var s = ElementWidth / width;
                    double height = _originalImageSize.Height * s;
                    _featureImageView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, DpPixelTools.ToPixels(height + 10));

                    _featureImageView.SetImageBitmap(bitmap);
                }
                catch
                {
                    ImageLoader.Load(ViewModel.FeatureImage, _featureImageView);
                }
            }
            else
            {
                ImageLoader.Load(ViewModel.FeatureImage, _featureImageView);
            }
        }

        protected override void SetImageCaption()
        {
            if (string.IsNullOrEmpty(ViewModel.ImageCaption))
            {
                ImageCaption.Visibility = ViewStates.Gone;
            }
            else
            {
                ImageCaption.Text = ViewModel.ImageCaption;
                ImageCaption.Visibility = ViewStates.Visible;
            }
        }

        protected override void SetImageCopyright()
        {
            if (string.IsNullOrEmpty(ViewModel.ImageCopyright))
            {
                ImageCopyright.Visibility = ViewStates.Gone;
            }
            else
            {
                ImageCopyright.Text = NewsApp.Resources.ApplicationLanguage.ImageCopyrightPrefix + " " + ViewModel.ImageCopyright;
                ImageCopyright.Visibility = ViewStates.Visible;
            }
        }

        protected override void SetDate()
        {
            // A date counts only when it is non-empty and HideDate is not 1.
            var hasDate = !string.IsNullOrEmpty(ViewModel.Date) && ApplicationSettings.HideDate != 1;
            if (ApplicationSettings.AppTheme == AppTheme.Theme4)
            {
                // In Theme4 the date is not shown by itself; it becomes part of the author line
                // rebuilt next.
                _dateStr = hasDate && ViewModel.Date != null ? ViewModel.Date : String.Empty;
                updateAuthorLabel();
            }
            else
            {
                _dateTextView.Visibility = hasDate ? ViewStates.Visible : ViewStates.Gone;
                // The text is set even while the view is hidden.
                _dateTextView.Text = ViewModel.Date;
            }
        }

        protected override void SetTitle()
        {
            _titleTextView.Visibility = string.IsNullOrEmpty(ViewModel.Title) ? ViewStates.Gone : ViewStates.Visible;
            if (ApplicationSettings.AppTheme == AppTheme.Theme4)
            {
                // Theme4 headlines are upper case, and "ß" is replaced with "SS" after
                // upper-casing, e.g. "Straße" becomes "STRASSE".
                _titleTextView.Text = (ViewModel.Title ?? string.Empty).ToUpper();
                _titleTextView.Text = _titleTextView.Text.Replace("ß", "SS");
            }
            else
            {
                _titleTextView.Text = ViewModel.Title;
            }
        }

        /// <summary>
        /// Builds the Theme4 author line: author only, date only, or "author | date" when both are
        /// set; the label is made visible even when both are empty.
        /// </summary>
        public void updateAuthorLabel()
        {
            _authorLabel.Text = string.Empty;

            if (!_authorStr.Equals(string.Empty))
            {
                _authorLabel.Text = _authorStr;
            }

            if (!_dateStr.Equals(string.Empty))
            {
                _authorLabel.Text = _authorLabel.Text.Equals(string.Empty) ? _dateStr : _authorLabel.Text + " | " + _dateStr;
            }

            _authorLabel.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Theme4 only: builds the category badge from every known category id, or from the single
        /// _categoryId, which falls back to 0 when it is null.
        /// </summary>
        protected override void setCategory()
        {
            if (ApplicationSettings.AppTheme != AppTheme.Theme4)
                return;
            string cat = string.Empty;

            if (ViewModel.CatIdArray != null)
            {
                foreach (int id in ViewModel.CatIdArray)
                {
                    Category category;
                    App._categories.ItemsDictionary.TryGetValue(id, out category);
                    // Ids missing from the category dictionary leave category null and are
                    // skipped.
                    if (category != null)
                    {
                        // Titles A then B give " A" and then " A | B ", which the padding below
                        // turns into "   A | B   ".
                        if (cat.Equals(string.Empty))
                        {
                            cat = cat + " " + category.Title;
                        }
                        else
                        {
                            cat = cat + " | " + category.Title + " ";
                        }
                    }
                }
            }
            else
            {
                int id = ViewModel._categoryId ?? 0;
                Category category;
                var pass = App._categories.ItemsDictionary.TryGetValue(id, out category);
                if (pass)
                {
                    cat = category.Title;
                }
            }

            if (!string.IsNullOrEmpty(cat))
            {
                // As with the headline, "ß" becomes "SS" before upper-casing, and two spaces of
                // padding go on each side of the badge text.
                cat = cat.Replace("ß", "SS");
                cat = "  " + cat.ToUpper() + "  ";
                _categoryTextView.Text = cat;
            }
            // An empty result hides the badge, so an article with no known categories shows none.
            _categoryTextView.Visibility = string.IsNullOrEmpty(cat) ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Theme4 only: a null author name leaves the previous author string and label unchanged.
        /// </summary>
        protected override void setAuthor()
        {
            if (ApplicationSettings.AppTheme != AppTheme.Theme4)
                return;
            if (this.ViewModel.AuthorName != null)
            {
                _authorStr = NewsApp.Resources.ApplicationLanguage.From + " " + this.ViewModel.AuthorName;
                updateAuthorLabel();
            }
        }

        protected override void SetContent()
        {
            // The page's scripts can read the base URL, so a logged-in user's login and password stay out of it:
            // PageFinishedWebViewClient gives them when the blog's server asks for them.
            string url = App.Config.Url;

            // The base URL lets relative links and resources in the article resolve against the
            // configured site.
            _contentWebView.LoadDataWithBaseURL(url,ViewModel.Content, "text/html", "UTF-8", null);

            if (App.Config.IsMobilApp){
                // Removing the bridge first means each call leaves one object under that name,
                // bound to the current view model.
                _contentWebView.RemoveJavascriptInterface("CSharpBridgeController");
                _contentWebView.AddJavascriptInterface(new MyJSInterface(Forms.Context,this.ViewModel), "CSharpBridgeController");
            }

            // The comments web view exists only in the 3458 configuration; there it replaces the
            // native comments header and list with a Facebook comments plugin.
            if (App.Config.AppId == 3458 && _commentsWebView != null)
            {
                string fbJs = @"<script language=""javascript"" type=""text/javascript"">
  function resizeIframe(obj) {
    obj.style.height = obj.contentWindow.document.body.scrollHeight + 'px';
  }
</script> <script>(function(d, s, id) {  var js, fjs = d.getElementsByTagName(s)[0];  if (d.getElementById(id)) return;  js = d.createElement(s); js.id = id;
  js.src = ""//connect.facebook.net/de_DE/sdk.js#xfbml=1&version=v2.7&appId=YOUR_FACEBOOK_APP_ID"";  fjs.parentNode.insertBefore(js, fjs);}(document, 'script', 'facebook-jssdk'));</script>";

                string fbSource = @"<div class=""fb-comments"" data-mobile=""true"" data-href=""toreplace""" +
                                    @"data-width=""300"" height=""auto"" scrolling=""no"" onload=""resizeIframe(this)"" data-numposts=""5""></div>";
                // The plugin's data-href is filled with the article's share link; appending ""
                // turns a null link into an empty string.
                string fbHtml = fbSource.Replace("toreplace", ViewModel.ShareLink+"");

                _commentsWebView.LoadDataWithBaseURL(url, fbJs + fbHtml, "text/html", "UTF-8", null);

                _commentsHeader.Visibility = ViewStates.Gone;
                _commentsView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Resumes the web view paused on detach or navigation and reloads the article HTML into
        /// it.
        /// </summary>
        protected override void SetPlay()
        {
            _contentWebView.OnResume();
            _contentWebView.LoadDataWithBaseURL(App.Config.Url, ViewModel.Content, "text/html", "UTF-8", null);
        }

        /// <summary>
        /// Does nothing without a map; otherwise each call clears the map and shows one marker at
        /// the article location at zoom level 13.
        /// </summary>
        protected override void SetMap()
        {
            if (ViewModel.Map != null)
            {
                if (!_mapInited)
                {
                    // Button, lifecycle and listener setup run only on the first call with a map,
                    // so the click handler is not attached twice.
                    var mapButton = (Button)_view.FindViewById(Resource.Id.mapButton);
                    mapButton.Click += (sender, e) =>
                    {
                        ViewModel.Map.ClickCommand.Execute(null);
                    };
                    var mapView = (Android.Gms.Maps.MapView)_view.FindViewById(Resource.Id.mapview);
                    // A MapView embedded by hand needs its lifecycle calls forwarded before the
                    // map is used.
                    mapView.OnCreate(null);
                    mapView.OnResume();
                    _map = mapView.Map;
                    _map.SetOnMarkerClickListener(new MarkerClickListener());
                    // With every gesture disabled the map is a static preview, and taps go to the
                    // map button's command.
                    _map.UiSettings.SetAllGesturesEnabled(false);
                    _mapInited = true;
                }

                var latLng = new LatLng(ViewModel.Map.Location.Latitude, ViewModel.Map.Location.Longitude);
                _map.Clear();
                var camera = CameraUpdateFactory.NewLatLngZoom(latLng, 13);
                _map.MoveCamera(camera);
                var marker = new MarkerOptions();
                marker.SetPosition(latLng);
                _map.AddMarker(marker);
            }
        }

        /// <summary>
        /// The adapter gets the new comments before the loop, so GroupCount reflects them and every
        /// group is expanded.
        /// </summary>
        protected override void SetComments()
        {
            _commentsAdapter.ViewModel = ViewModel.Comments;

            if (ViewModel.Comments != null)
            {
                _commentsHeaderTitle.Text = ViewModel.Comments.Title;

            }
            for (var i = 0; i < _commentsAdapter.GroupCount; i++)
            {
                _commentsView.ExpandGroup(i);
            }

            if ((ViewModel.Comments != null) && ApplicationSettings.AppTheme == AppTheme.Theme4)
            {
                // Stores the comments title for the Theme4 author line and rebuilds that line.
                _commentsStr = ViewModel.Comments.Title;
                updateAuthorLabel();
            }

            if (ViewModel.Comments == null)
            {
                // The comments web view and its header are hidden only when both comments and that
                // web view are absent.
                if ((ViewModel.Comments == null) && (_commentsWebView != null))
                {
                    _commentsWebView.Visibility = ViewStates.Gone;
                    _commentsWebViewHeader.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                // In the 3458 configuration _commentsWebView was created in the constructor, so it
                // can be shown here.
                if (App.Config.AppId == 3458)
                {
                    _commentsWebView.Visibility = ViewStates.Visible;
                    _commentsWebViewHeader.Visibility = ViewStates.Visible;
                }
            }
        }

        protected override void SetContentVisibility()
        {
            var visible = ViewModel.IsContentVisible ? ViewStates.Visible : ViewStates.Gone;
            _contentWebView.Visibility = visible;

            // HideSharing set to 1 hides the share button; otherwise it follows the content's
            // visibility.
            _shareButton.Visibility = ApplicationSettings.HideSharing == 1 ? ViewStates.Gone : visible;

            // A short article may leave the bottom progress bar inside the first screen, where no
            // scroll event would reach it, so bottom content is requested here.
            if (ViewModel.IsContentVisible && _bottomLoadingProgress.GetY() < _scrollView.Height)
            {
                ViewModel.LoadBottomContent();
            }
        }

        /// <summary>
        /// Theme4 has no text-to-speech button, so the method returns before touching the field,
        /// which is null in that layout.
        /// </summary>
        protected override void SetTextToSpeechVisibility()
        {
            if (ApplicationSettings.AppTheme == AppTheme.Theme4)
                return;

            if (ViewModel.IsTextToSpeechButtonVisible && ApplicationSettings.ShowTextToSpeechInArticle == 1)
            {
                _textToSpeechButton.Visibility = ViewStates.Visible;
                // The engine is created once, with a progress listener that reports back to this
                // renderer.
                if (_textToSpeech == null)
                {
                    _textToSpeech = new TextToSpeechImplementation();
                    _textToSpeech.initSpeaker(new utteranceProgressListener(this));
                }

            }
            else
            {
                _textToSpeechButton.Visibility = ViewStates.Gone;
            }
        }

        protected override void SetMapVisibility()
        {
            _mapBlock.Visibility = ViewModel.IsMapVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void SetCommentsVisibility()
        {
            var visible = ViewModel.IsCommentsVisible ? ViewStates.Visible : ViewStates.Gone;

            _commentsView.Visibility = visible;
            _commentsHeader.Visibility = visible;

            // Theme4 never shows the native comments list or header, whatever the view model says.
            if (ApplicationSettings.AppTheme == AppTheme.Theme4)
            {
                _commentsView.Visibility = ViewStates.Gone;
                _commentsHeader.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Shows the top spinner while loading and ends the pull-to-refresh animation once loading
        /// has stopped.
        /// </summary>
        protected override void SetIsLoading()
        {
            _loadingProgress.Visibility = ViewModel.IsLoading ? ViewStates.Visible : ViewStates.Gone;

            if (_view != null)
            {
                try
                {
                    if (_view.Refreshing && !ViewModel.IsLoading && _view.Refreshing)
                    {
                        _view.Refreshing = false;
                    }
                }
                catch
                {
                }
            }
        }

        protected override void SetBottomContentIsLoading()
        {
            _bottomLoadingProgress.Visibility = ViewModel.BottomContentIsLoading ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void SetRelatedPosts()
        {
            // A null view model gives the adapter a null tile source instead of throwing.
            var relatedPostsViewModel = ViewModel != null ? ViewModel.RelatedPosts : null;
            _relatedPostsAdapter.TilesViewModel = relatedPostsViewModel;

        }

        protected override void SetRelatedPostsVisibility()
        {
            var visible = ViewModel.IsRelatedPostsVisible ? ViewStates.Visible : ViewStates.Gone;

            _relatedPostsHeader.Visibility = visible;
            _relatedPostsGrid.Visibility = visible;
        }

        /// <summary>
        /// Pull-to-refresh stops any speech and shows the play icon again; the view model must be
        /// an InformationViewModel here, or the cast throws.
        /// </summary>
        private void OnRefreshStarted(object sender, EventArgs e)
        {
            // _textToSpeech is only created in the standard layout, so a non-null engine means
            // _textToSpeechButton exists too.
            if (_textToSpeech != null)
            {
                _textToSpeech.Stop();
                _textToSpeechButton.SetBackgroundDrawable(_textToSpeech_play_drawable);
            }
            ((InformationViewModel)ViewModel).RefreshCommand.Execute(null);
        }

        private void OnPageFinished()
        {
            ViewModel.ContentLoadedCommand.Execute(null);
            // Fades the content from the transparent start to fully opaque over 400 ms.
            _contentWebView.Animate().SetDuration(400).Alpha(1)
                .SetInterpolator(new AccelerateInterpolator());
        }

        /// <summary>
        /// Tapped links are handed to the view model's command instead of loading in place, and the
        /// web view is paused first.
        /// </summary>
        private void OnUrlLoadingStarted(string url)
        {
            _contentWebView.OnPause();
            ViewModel.LoadUrlCommand.Execute(url);
        }
        /// <summary>
        /// Loading makes the article untappable; both loading callbacks return early without a view
        /// model or web view.
        /// </summary>
        private void setStartLoadingStatus()
        {
            if (ViewModel == null || _contentWebView == null)
            {
                return;
            }
            ViewModel.IsLoading = true;
            _contentWebView.Clickable = false;
            _contentWebView.LongClickable = false;
        }
        private void setStopLoadingStatus()
        {
            if (ViewModel == null || _contentWebView == null)
            {
                return;
            }
            ViewModel.IsLoading = false;
            _contentWebView.Clickable = true;
            // Clicks come back when loading ends, while long clicks stay off in both states.
            _contentWebView.LongClickable = false;
        }

        /// <summary>
        /// Shares the article title and its share link through ShareHelper.
        /// </summary>
        private void OnShareButtonClick(object sender, EventArgs e)
        {
            var sh = new ShareHelper(Forms.Context, ViewModel.Title, ViewModel.ShareLink);
            sh.Share();
        }

        /// <summary>
        /// Stops and shuts down the speech engine if one was created, then disposes the inflated
        /// layout.
        /// </summary>
        public void Dispose()
        {
            if (_textToSpeech != null)
            {
                _textToSpeech.Stop();
                _textToSpeech.Shutdown();
            }
            _view.Dispose();
        }

        /// <summary>
        /// Returning true marks every marker tap as handled, so the map's default reaction to
        /// marker taps does not run.
        /// </summary>
        private class MarkerClickListener : Java.Lang.Object, GoogleMap.IOnMarkerClickListener
        {
            public MarkerClickListener()
            {
            }

            public bool OnMarkerClick(Marker marker)
            {
                return true;
            }
        }

        /// <summary>
        /// Stops any speech and resets the button to the play icon; it is a no-op when no engine
        /// exists.
        /// </summary>
        protected override void StopSpeeking()
        {
            if (_textToSpeech != null)
            {
                _textToSpeech.Stop();
                _textToSpeechButton.SetBackgroundDrawable(_textToSpeech_play_drawable);
            }
        }

        /// <summary>
        /// Turns the title and the article HTML into sentences for speech and picks the first
        /// installed locale whose language starts with ApplicationSettings.Lang.
        /// </summary>
        private void initTextToSpeech()
        {
            var doc = new HtmlAgilityPack.HtmlDocument();
            // The " . . " between title and body makes the title its own sentence after the split
            // on '.'.
            doc.LoadHtml(ViewModel.Title + " . . " + ViewModel.Content);
            // Style and script contents would otherwise be part of InnerText and get read aloud.
            foreach (var node in doc.DocumentNode.Descendants("style").ToArray())
            {
                node.Remove();
            }

            foreach (var node in doc.DocumentNode.Descendants("script").ToArray())
            {
                node.Remove();
            }

            //remove comments
            doc.DocumentNode.Descendants()
              .Where(n => n.NodeType == HtmlAgilityPack.HtmlNodeType.Comment)
              .ToList()
              .ForEach(n => n.Remove());

            string text = doc.DocumentNode.InnerText;
		    // CRLF, CR and LF line breaks each become one space.
		    text = Regex.Replace(text, @"\r\n?|\n", " ");
            // "&nbsp;" is replaced before HTML decoding, so it turns into a plain space.
            text = text.Replace("&nbsp;", " ");
            StringWriter output = new StringWriter();
            WebUtility.HtmlDecode(text, output);
            text = output.ToString();

            // Colons count as sentence ends, so "Title . . Intro: text." splits into "Title ", "
            // ", " Intro", " text" and "".
            text = text.Replace(":", ".");

            string[] textToSpeech_TextArray = text.Split('.');
            // If no locale matches, _textToSpeech_lang stays null, and the click handler shows a
            // tip instead of speaking.
            foreach (var locale in global::Java.Util.Locale.GetAvailableLocales())
            {
                if (locale.Language.StartsWith(ApplicationSettings.Lang))
                {
                    _textToSpeech_lang = locale;
                    break;
                }
            }

            char[] chars = new char[] { ' ' };

            var list = new System.Collections.Generic.List<string>(textToSpeech_TextArray);
            // Trims only spaces and drops empty entries; stepping i back after a removal keeps the
            // next entry from being skipped, so the example becomes "Title", "Intro", "text".
            for (int i = 0; i < list.Count; i++)
            {
                string v = list[i].Trim(chars);
                list[i] = v;
                if (string.IsNullOrEmpty(list[i]))
                {
                    list.RemoveAt(i);
                    i--;
                }
            }

            _textToSpeech_TextArray = list.ToArray();

        }

        /// <summary>
        /// Toggles speech: the first click, or any click while no language was found, rebuilds the
        /// sentences and language before deciding to stop or speak.
        /// </summary>
        private void OnTextToSpeechButtonClick(object sender, EventArgs e)
        {
            if ((_textToSpeech_lang == null) || (_textToSpeech_TextArray == null))
            {
                initTextToSpeech();
            }

            // The engine may not exist yet if SetTextToSpeechVisibility never created one.
            if (_textToSpeech == null)
            {
                _textToSpeech = new TextToSpeechImplementation();
            }

            if (_textToSpeech.IsSpeaking())
            {
                _textToSpeech.Stop();
                _textToSpeechButton.SetBackgroundDrawable(_textToSpeech_play_drawable);
            }
            else
            {
                if (_textToSpeech_lang == null)
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(Forms.Context);
                    alert.SetTitle(NewsApp.Resources.ApplicationLanguage.Tip);
                    alert.SetMessage(NewsApp.Resources.ApplicationLanguage.TextToSpeech_Tip_FailToLoadLang);
                    alert.Create().Show();
                }
                else
                {
                    _textToSpeechButton.SetBackgroundDrawable(_textToSpeech_stop_drawable);
                    // Each sentence goes to the engine with its index as the utterance id, which
                    // setTextToSpeechButtonPlayImage uses to spot the last one.
                    for (int i = 0; i < _textToSpeech_TextArray.Length; i++)
                    {
                        _textToSpeech.Speak(_textToSpeech_TextArray[i], _textToSpeech_lang, i + "");
                    }
                }
            }
        }

        /// <summary>
        /// Resets the play icon only when the given utterance id is that of the last sentence, e.g.
        /// "4" for five sentences; the change is posted to the main thread, since the view must be
        /// changed there.
        /// </summary>
        public void setTextToSpeechButtonPlayImage(string utteranceId)
        {
            if (utteranceId.Equals((_textToSpeech_TextArray.Length - 1) + ""))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    _textToSpeechButton.SetBackgroundDrawable(_textToSpeech_play_drawable);
                });
            }
        }
    }
}
