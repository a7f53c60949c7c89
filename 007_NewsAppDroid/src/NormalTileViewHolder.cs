/*
 * Builds and styles one news tile made of a picture, a shading gradient, a title strip and a
 * three-layer dog-ear in the bottom-right corner. The base class calls GetTileViews to create the
 * child views. OnViewModelChanged then restyles them according to the tile's usage flags, and
 * LoadImage fetches the picture. OnTouch sends a touch to either the dog-ear command or the select
 * command, depending on where the finger lands. The ear's size and position are computed once in
 * the constructor and shared by both the layout and the hit test.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using NewsApp.Resources;
using NewsApp;
using Xamarin.Forms.Platform.Android;

namespace NewsApp.Droid
{
	class NormalTileViewHolder : TileViewHolderBase
	{
		private ImageView _image;
	    private TextView _title;
        private RelativeLayout _titleBackround;
        private ImageView _gradient;
		private ImageView _dogEar;
		private ImageView _dogEarWhite;
		private ImageView _dogEarOverlay;

		/// <summary>
		/// Ear size in pixels, read from the platform setting and converted with ToPixels.
		/// </summary>
		private readonly int _earWidth;
		private readonly int _earHeight;
		private readonly int _earX;
		private readonly int _earY;
		
		public NormalTileViewHolder(int tileWidth, int tileHeigh) : base(tileWidth, tileHeigh)
		{
		    _earWidth = PlatformSpecific.TileDogEarSize.Width.ToPixels();
		    _earHeight = PlatformSpecific.TileDogEarSize.Height.ToPixels();

		    // Top-left corner of the ear, measured from the tile's top-left. Example: a
		    // 300-pixel-wide tile with a 40-pixel ear gives _earX 260.
		    _earX = tileWidth - _earWidth;
		    _earY = tileHeigh - _earHeight;
		}

        /// <summary>
        /// Only the first matching usage flag is applied, checked in the order TopicHeadline,
        /// TopicNormal, TopicMain. If none of them match, the previous styling of a reused holder
        /// stays in place. The image, dog-ear and title visibility are set for every tile
        /// afterwards.
        /// </summary>
        protected override void OnViewModelChanged(TileViewModel tile)
        {
            var hide = true;
            var tileUsage = tile.Usage;
            if (tileUsage.IsFlagSet(TileUsage.TopicHeadline)) { // top-headline logic
                _gradient.Visibility = ViewStates.Visible;
                _gradient.LayoutParameters = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                _title.SetMaxLines(2);
                // The Darkblue theme uses the theme text colour; other themes use white so the
                // title shows over the picture.
                _title.SetTextColor(ApplicationSettings.AppTheme == AppTheme.Darkblue ? Resources.ApplicationColors.Text.ToAndroid() : Color.White);
                _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                _title.SetTextSize(ComplexUnitType.Sp, 17);
                _titleBackround.SetBackgroundColor(Color.Transparent);
                // Pins the title strip to the bottom edge of the tile for headlines.
                var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                layoutParams.AddRule(LayoutRules.AlignParentBottom);
                _titleBackround.LayoutParameters = layoutParams;
                // Tiles without an image get a solid Color01 background; tiles with an image get a
                // transparent one so the picture shows through.
                if (string.IsNullOrEmpty(ViewModel.ImageUrl)) {
                    Background.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
                } else {
                    Background.SetBackgroundColor(Color.Transparent);
                }
            } else if (tileUsage.IsFlagSet(TileUsage.TopicNormal)) { // topic-normal logic
                _gradient.Visibility = ViewStates.Invisible;
                _title.SetMaxLines(2);
                _title.SetTextColor(ApplicationSettings.AppTheme == AppTheme.Darkblue ? Resources.ApplicationColors.Text.ToAndroid() : Resources.ApplicationColors.Color02.ToAndroid());
                _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                _title.SetTextSize(ComplexUnitType.Sp, 17);

                var color = Resources.ApplicationColors.Color01.ToAndroid();
                // An alpha of 127 out of 255 makes the title strip roughly half transparent over
                // the picture.
                color.A = 127;
                _titleBackround.SetBackgroundColor(color);
                if (string.IsNullOrEmpty(ViewModel.ImageUrl)) {
                    Background.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
                } else {
                    Background.SetBackgroundColor(Color.Transparent);
                }

                // Tiles without a title get a transparent strip, so no empty tinted bar is drawn.
                if (!string.IsNullOrEmpty(ViewModel.Title)) {
                    _titleBackround.SetBackgroundColor(color);
                } else {
                    _titleBackround.SetBackgroundColor(Color.Transparent);
                }
            } else if (tileUsage.IsFlagSet(TileUsage.TopicMain)) { // topic-main logic
                _gradient.Visibility = ViewStates.Visible;
                // The title box is half the tile in each direction and is centred by quarter
                // margins. Example: a 400 by 300 tile gives a 200 by 150 box at left 100, top 75.
                var layoutParams = new RelativeLayout.LayoutParams(TileWidth / 2, TileHeight / 2);
                layoutParams.LeftMargin = TileWidth / 4;
                layoutParams.TopMargin = TileHeight / 4;
                _titleBackround.LayoutParameters = layoutParams;
                _title.SetMaxLines(2);
                _title.SetTextColor(Resources.ApplicationColors.Color02.ToAndroid());
                _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
                _title.SetTextSize(ComplexUnitType.Sp, 17);
                if (string.IsNullOrEmpty(ViewModel.ImageUrl)) {
                    _titleBackround.SetBackgroundColor(Color.Transparent);
                }
                else {
                    var color = Resources.ApplicationColors.Color01.ToAndroid();
                    color.A = 127;
                    _titleBackround.SetBackgroundColor(color);
                }
            }


            // Gone rather than Invisible, so the image takes no space when there is no URL.
            _image.Visibility = string.IsNullOrEmpty(ViewModel.ImageUrl) ? ViewStates.Gone : ViewStates.Visible;

            // dog-ear logic
            var hasDogEar = tileUsage.IsFlagSet(TileUsage.ShowDogEar);
            var dogEarVisibility = hasDogEar ? ViewStates.Visible : ViewStates.Invisible;

            // In the mobile app the dog-ear is always hidden, whatever the ShowDogEar flag says.
            if (App.Config.IsMobilApp) {
                dogEarVisibility = ViewStates.Invisible;
            }

            // The three ear layers share one visibility, so they appear and disappear together.
            _dogEar.Visibility = dogEarVisibility;
            _dogEarOverlay.Visibility = dogEarVisibility;
            _dogEarWhite.Visibility = dogEarVisibility;

            // title logic
            _title.Text = tile.Title;
            // HideTitle hides both the text and its background strip together, using Invisible so
            // the layout keeps its space.
            if (tile.HideTitle == hide) {
                _title.Visibility = ViewStates.Invisible;
                _titleBackround.Visibility = ViewStates.Invisible;
            }
            else {
                _title.Visibility = ViewStates.Visible;
                _titleBackround.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Creates the child views once. The returned list's order is the order the views are
        /// handed to the base class.
        /// </summary>
        protected override IEnumerable<View> GetTileViews(Context context)
		{
		    _image = new ImageView(context);
		    _image.SetScaleType(ImageView.ScaleType.CenterCrop);

            var imageLayoutParams = new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
		    _image.LayoutParameters = imageLayoutParams;

            _gradient = new ImageView(context);
            _gradient.SetScaleType(ImageView.ScaleType.FitXy);
            // The gradient is stretched over the whole tile at 25% opacity.
            _gradient.SetImageBitmap(((BitmapDrawable)(Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(context.Resources, NewsApp.Resources.EmbededImages.Gradient))).Bitmap); 
            _gradient.Alpha = 0.25f;

            _title = new TextView(context);
		    _title.Ellipsize = TextUtils.TruncateAt.End;

		    _titleBackround = new RelativeLayout(context);
		    var titleBackgroundParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
		    _titleBackround.LayoutParameters = titleBackgroundParams;
		    _titleBackround.AddView(_title);
		    // ToPixels converts padding of 10 left, 10 right and 5 bottom; the top padding is 0.
		    _titleBackround.SetPadding(10.ToPixels(), 0, 10.ToPixels(), 5.ToPixels());

		    // dogear
		    var layoutParams = new RelativeLayout.LayoutParams(_earWidth, _earHeight);
		    layoutParams.AddRule(LayoutRules.AlignParentRight);
		    layoutParams.AddRule(LayoutRules.AlignParentBottom);

            _dogEar = new ImageView(context) { LayoutParameters = layoutParams };
		    // The ear base and the white layer are masks tinted with Color01 and Color02, while
		    // the overlay is drawn from its bitmap unchanged.
		    var dogEarBitmap = MaskLoader.Instance.Load(NewsApp.Resources.EmbededImages.DogEarMask, NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
		    _dogEar.SetImageBitmap(dogEarBitmap);

            _dogEarOverlay = new ImageView(context) { LayoutParameters = layoutParams };
		    _dogEarOverlay.SetImageBitmap(((BitmapDrawable)(Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(context.Resources, NewsApp.Resources.EmbededImages.DogEarOverlay))).Bitmap);


            _dogEarWhite = new ImageView(context) { LayoutParameters = layoutParams };
		    var dogEarWhiteBitmap = MaskLoader.Instance.Load(NewsApp.Resources.EmbededImages.DogEarWhite, NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
		    _dogEarWhite.SetImageBitmap(dogEarWhiteBitmap);

            var views = new List<View>
			{
			    _image,
			    _gradient,
				_dogEar,
				_dogEarOverlay,
                _dogEarWhite,
                _titleBackround
			    
			};

			return views;
		}

		/// <summary>
		/// When ShowDogEar is set, a touch strictly right of _earX and below _earY runs
		/// DogEarCommand and stops there. Example: with _earX 260, a touch at x 270 inside the
		/// bottom band hits the ear. Any other touch runs SelectCommand.
		/// </summary>
		protected override void OnTouch(View.TouchEventArgs e)
		{
			if (ViewModel.Usage.IsFlagSet (TileUsage.ShowDogEar)) {
				var x = e.Event.GetX ();
				var y = e.Event.GetY ();
				if (x > _earX && y > _earY) {
					ViewModel.DogEarCommand.Execute (null);
					return;
				}
			}

			ViewModel.SelectCommand.Execute(null);
		}


        /// <summary>
        /// The previous bitmap is cleared first, so a reused tile does not show the old picture
        /// while the new one loads or when there is no URL.
        /// </summary>
        protected override void LoadImage()
        {
            _image.SetImageBitmap(null);
            if (!string.IsNullOrEmpty(ViewModel.ImageUrl)) {
                ImageLoader.Load(ViewModel.ImageUrl, _image);
            }
        }
	}
}
