/*
 * Builds and styles the views of one news tile. GetTileViews creates an image, a title inside a
 * container, a text view and two one-pixel lines. The styling methods need those fields, so
 * GetTileViews must have run before them. OnViewModelChanged picks a layout from the tile's
 * TileUsage flags and calls MakeHugoTile or MakeTile, which set visibility, fonts, colours, line
 * limits and padding. LoadImage fills the image from the view model's URL.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;
using Android.Util;
using Android.Text;
using Android.Graphics;

namespace NewsApp.Droid
{
    class KilimanjaroTileViewHolder : TileViewHolderBase
    {
        ImageView _image;
        TextView _title, _text;
        RelativeLayout _titleContainer;
        LinearLayout _container;
        View _topLine, _bottomLine;
        /// <summary>
        /// ElementDistance converted to pixels. It is used as the top padding of Layout and to
        /// place the bottom line above the tile's lower edge.
        /// </summary>
        private readonly int _distance;

        /// <summary>
        /// Together with App.Config.IsMobilApp, this overrides the line limits after all other
        /// styling has been applied.
        /// </summary>
        public bool usedForSearch;

        public KilimanjaroTileViewHolder(int tileWidth, int tileHeight, bool forsearch = false) : base(tileWidth, tileHeight)
        {
            _distance = DpPixelTools.ToPixels(Resources.PlatformSpecific.ElementDistance);

            usedForSearch = forsearch;
        }

        /// <summary>
        /// The flag checks run in order and the first match wins. When none of the three flags is
        /// set, nothing is restyled and only the title's visibility is updated.
        /// </summary>
        protected override void OnViewModelChanged(TileViewModel tile)
        {
            bool isHideTitle = true;
            TileUsage usage = tile.Usage;
            if (usage.IsFlagSet(TileUsage.CategoriesTile))
            {
                MakeStartScreenTile(usage);
            }
            else if (usage.IsFlagSet(TileUsage.SecondaryTile))
            {
                MakeCategoriesTile(usage);
            }
            else if (usage.IsFlagSet(TileUsage.TextOnly))
            {
                // The tile's own flags are replaced by a fixed set that includes UseMainColor.
                MakeStartScreenTile(TileUsage.StartScreenText | TileUsage.TextOnly | TileUsage.UseMainColor);
            }

            // The title is hidden only when HideTitle is explicitly true; null or false shows it.
            // Invisible keeps the title's space in the layout.
            if (tile.HideTitle.HasValue && tile.HideTitle.Value == isHideTitle)
            {
                _title.Visibility = ViewStates.Invisible;
            }
            else
            {
                _title.Visibility = ViewStates.Visible;
            }

        }

        /// <summary>
        /// UseMainTitleColor takes precedence over UseMainColor. With neither flag set, this method
        /// styles nothing.
        /// </summary>
        private void MakeStartScreenTile(TileUsage usage)
        {
            if (usage.IsFlagSet(TileUsage.UseMainTitleColor))
            {
                if (usage.IsFlagSet(TileUsage.Hugo))
                {
                    var color = Resources.ApplicationColors.Text.ToAndroid();
                    MakeHugoTile("RobotoCondensed_Regular.ttf", color);
                }
                else
                {
                    // isShowText is false here, so MakeTile hides the text and gives the title
                    // noTextTitleLines (5) whether or not there is an image.
                    MakeTile(Resources.ApplicationColors.Headline.ToAndroid(), false, default(Android.Graphics.Color), 5, 1, 4, 1, 4);
                }
            }
            else if (usage.IsFlagSet(TileUsage.UseMainColor))
            {
                // Text is shown here, so a tile with both text and an image gets 2 title lines and
                // 4 text lines, and a tile without an image gets the same.
                MakeTile(Resources.ApplicationColors.Headline.ToAndroid(), true, Resources.ApplicationColors.Text.ToAndroid(), 5, 2, 4, 2, 4);
            }
        }

        private void MakeCategoriesTile(TileUsage usage)
        {
            if (usage.IsFlagSet(TileUsage.Hugo))
            {
                MakeHugoTile("RobotoCondensed_Bold.ttf", Resources.ApplicationColors.Color01.ToAndroid());
            }
            else
            {
                // The trailing 5 adds 5 dp between the title and the text, but only when the tile
                // has no image.
                MakeTile(Resources.ApplicationColors.Color01.ToAndroid(), true, Resources.ApplicationColors.Color01.ToAndroid(), 5, 2, 4, 1, 4, 5);
            }
        }

        /// <summary>
        /// The image fills the whole tile and the title sits on a translucent bar, while the text
        /// and both lines are hidden.
        /// </summary>
        private void MakeHugoTile(string titleFontName, Android.Graphics.Color titleColor)
        {
            _title.Visibility = ViewStates.Visible;
            _text.Visibility = ViewStates.Invisible;
            _topLine.Visibility = ViewStates.Invisible;
            _bottomLine.Visibility = ViewStates.Invisible;
            _container.SetPadding(0, 0, 0, 0);
            // Without an image URL the tile gets a solid Color01 background. With one, the
            // background is transparent so the image shows through.
            if (string.IsNullOrEmpty(ViewModel.ImageUrl))
            {
                Background.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
            }
            else
            {
                Background.SetBackgroundColor(Android.Graphics.Color.Transparent);
                _image.Visibility = ViewStates.Visible;
            }
            _image.LayoutParameters.Width = TileWidth;
            _image.LayoutParameters.Height = TileHeight;
            {
                _title.SetMaxLines(2);
                _title.Typeface = TypefaceLoader.Instance.Load(titleFontName);
                _title.SetTextSize(ComplexUnitType.Sp, 17);
                // In the dark theme the text colour overrides the title colour passed in.
                _title.SetTextColor(ApplicationSettings.AppTheme == AppTheme.Dark ? Resources.ApplicationColors.Text.ToAndroid() : titleColor);
                _title.Text = ViewModel.Title;
                var color = Resources.ApplicationColors.Color02.ToAndroid();
                // An alpha of 127 out of 255 makes the title bar about half transparent.
                color.A = 127;
                _titleContainer.SetBackgroundColor(color);
            }

            if (App.Config.IsMobilApp && usedForSearch)
            {
                _title.SetMaxLines(1);
                _text.SetMaxLines(5);
            }

        }


        /// <summary>
        /// The text is shown only when isShowText is true and Text is not empty. In that case the
        /// line limits come from the image or no-image parameters; otherwise the title gets
        /// noTextTitleLines.
        /// </summary>
        private void MakeTile(Android.Graphics.Color titleColor, bool isShowText = false, Android.Graphics.Color textColor = default(Android.Graphics.Color), int noTextTitleLines = 5, int imageTitleLines = 1, int imageTextLines = 4, int noImageTitleLines = 1, int noImageTextLines = 4, int noImageAdditionalTextTitleDistance = 0)
        {
            _titleContainer.SetBackgroundColor(Color.Transparent);
            _topLine.Visibility = ViewStates.Visible;
            _bottomLine.Visibility = ViewStates.Visible;

            Background.SetBackgroundColor(Resources.ApplicationColors.Color02.ToAndroid());

            _title.Text = ViewModel.Title;
            _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
            _title.SetTextSize(ComplexUnitType.Sp, 17);
            _title.SetTextColor(ApplicationSettings.AppTheme == AppTheme.Dark ? Resources.ApplicationColors.Text.ToAndroid() : Resources.ApplicationColors.Headline.ToAndroid());
            _title.Ellipsize = TextUtils.TruncateAt.End;

            _text.Text = ViewModel.Text;
            _text.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            _text.SetTextSize(ComplexUnitType.Sp, 16);
            _text.SetTextColor(Resources.ApplicationColors.Text.ToAndroid());
            _text.Ellipsize = TextUtils.TruncateAt.End;
            _text.Visibility = !isShowText || string.IsNullOrEmpty(ViewModel.Text) ? ViewStates.Invisible : ViewStates.Visible;

            _topLine.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
            _bottomLine.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());

            int width;
            int additionalTextTitleDistance;
            if (!string.IsNullOrEmpty(ViewModel.ImageUrl))
            {
                _image.Visibility = ViewStates.Visible;
                // The image fills the left half of the tile. For example, a TileWidth of 300 gives
                // a 150-pixel image and a 150-pixel left padding on the container, so the title
                // and text sit beside the image.
                _image.LayoutParameters.Width = TileWidth / 2;
                _image.LayoutParameters.Height = TileHeight;
                width = TileWidth / 2;
                additionalTextTitleDistance = 0;
            }
            else
            {
                _image.Visibility = ViewStates.Invisible;
                width = 0;
                // The extra gap between title and text applies only to tiles without an image;
                // with an image it stays 0.
                additionalTextTitleDistance = noImageAdditionalTextTitleDistance;
            }
            if (isShowText)
            {
                if (!string.IsNullOrEmpty(ViewModel.Text))
                {
                    if (!string.IsNullOrEmpty(ViewModel.ImageUrl))
                    {
                        _title.SetMaxLines(imageTitleLines);
                        _text.SetMaxLines(imageTextLines);
                    }
                    else
                    {
                        _title.SetMaxLines(noImageTitleLines);
                        _text.SetMaxLines(noImageTextLines);
                    }
                }
                else
                {
                    _title.SetMaxLines(noTextTitleLines);
                }
            }
            else
            {
                _title.SetMaxLines(noTextTitleLines);
            }

            // This runs after the line limits above, so for search tiles in the mobile app it
            // wins: 1 title line and 5 text lines.
            if (App.Config.IsMobilApp && usedForSearch)
            {
                _title.SetMaxLines(1);
                _text.SetMaxLines(5);
            }


            _container.SetPadding(width, 0, 0, 0);
            // The text gets 10 dp of padding at the left and right, and its top padding is the
            // extra distance in dp, for example 5 dp for a categories tile with no image.
            _text.SetPadding(DpPixelTools.ToPixels(10), DpPixelTools.ToPixels(additionalTextTitleDistance), DpPixelTools.ToPixels(10), 0);
        }


        protected override IEnumerable<View> GetTileViews(Context context)
        {
            _image = new ImageView(context);
            _image.SetScaleType(ImageView.ScaleType.CenterCrop);
            _image.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            _title = new TextView(context);
            _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            _title.SetTextSize(ComplexUnitType.Sp, 17);
            _title.Ellipsize = TextUtils.TruncateAt.End;
            _titleContainer = new RelativeLayout(context);
            _titleContainer.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            _titleContainer.AddView(_title);

            _titleContainer.SetPadding(DpPixelTools.ToPixels(10), 0, DpPixelTools.ToPixels(10), 0);

            _text = new TextView(context);
            _text.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            _text.SetTextSize(ComplexUnitType.Sp, 16);
            _text.Ellipsize = TextUtils.TruncateAt.End;
            _text.SetPadding(DpPixelTools.ToPixels(10), 0, DpPixelTools.ToPixels(10), 0);

            _container = new LinearLayout(context);
            _container.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            _container.Orientation = Orientation.Vertical;
            _container.AddView(_titleContainer);
            _container.AddView(_text);


            _topLine = new View(context);
            _topLine.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
            _topLine.LayoutParameters = new RelativeLayout.LayoutParams(TileWidth, 1);

            _bottomLine = new View(context);
            _bottomLine.SetBackgroundColor(Resources.ApplicationColors.Color01.ToAndroid());
            _bottomLine.LayoutParameters = new RelativeLayout.LayoutParams(TileWidth, 1);

            // With a TileHeight of 200 and a _distance of 10, the top margin is 189, so the line
            // sits in pixel row 189 and leaves 10 rows below it within the tile height.
            var distanceFromBottom = TileHeight - 1 - _distance;
            ((RelativeLayout.LayoutParams)_bottomLine.LayoutParameters).TopMargin = distanceFromBottom;

            return new List<View> { _topLine, _bottomLine, _image, _container };
        }

        public override void InitializeComponents(Context context)
        {
            base.InitializeComponents(context);
            // Runs after the base setup and pads Layout's top by _distance.
            Layout.SetPadding(0, _distance, 0, 0);
        }


        protected override void LoadImage()
        {

            // The previous bitmap is cleared first, so a reused holder doesn't show the last
            // tile's image while the new one loads.
            _image.SetImageBitmap(null);
            ImageLoader.Load(ViewModel.ImageUrl, _image);
        }

    }
}
