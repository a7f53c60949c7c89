/*
 * Renders one news tile on top of TileViewHolderBase: GetTileViews builds the image, category,
 * date and title views once, OnViewModelChanged restyles and refills them whenever a TileViewModel
 * is bound, and LoadImage clears and reloads the picture. Lifestyle tiles get an upper-case,
 * highlighted title pinned to the bottom with category and date stacked at the top right; other
 * tiles use a plain title. A non-zero dateInterval, read as seconds since 1970 in UTC, becomes a
 * German relative age label such as "VOR 3 TAGEN", and empty category or date boxes are hidden or
 * merged. Touching the tile runs the view model's SelectCommand.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Android.Media;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Java.IO;
using Java.Util;
using Xamarin.Forms.Platform.Android;
using NewsApp.Droid;
using NewsApp.Resources;

namespace NewsApp.Droid
{
	class DortmundTileViewHolder : TileViewHolderBase
	{
		Android.Widget.ImageView _image;     
		Android.Widget.TextView _title;
        Android.Widget.TextView _date;
        Android.Widget.TextView _category;
        Android.Views.View _titleLeftView;
        Android.Widget.RelativeLayout _titleBackround;
        Android.Widget.RelativeLayout _dateBackround;
        Android.Widget.RelativeLayout _categoryBackround;

        public DortmundTileViewHolder(int tileWidth, int tileHeigh) : base (tileWidth, tileHeigh)
        {
           
        }

        /// <summary>
        /// Rounds to the nearest integer with exact halves going down, because only a fractional
        /// part above 0.5 uses Math.Round; e.g. 2.5 gives 2, 2.6 gives 3 and -1.3 gives -1.
        /// </summary>
        public int Rounder(double value)
        {
            var diff = Math.Abs(value - Math.Floor(value));

            if (diff > 0.5d)
            {
                return (int)Math.Round(value);
            }
            else
            {
                return (int)Math.Floor(value);
            }
        }

		protected override void OnViewModelChanged (TileViewModel tile)
		{
			// Always true; it only serves as the value HideTitle is compared against at the end.
			bool success = true;

			// The title properties set in this branch are reset by the other branch when a later
			// tile is bound here.
			if(tile.Usage.IsFlagSet(TileUsage.Lifestyle))
			{
                // Change Title Style for Dortmund
                _title.SetMaxLines(4);
                _title.SetTextColor(Android.Graphics.Color.White);
                _title.LetterSpacing = 0.07f;
                // A negative extra spacing of 10 pixels pulls the title's lines closer together.
                _title.SetLineSpacing(-10, 1f);
                _title.Typeface = TypefaceLoader.Instance.Load("OpenSans_Bold.ttf");
                _title.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);
                _titleBackround.SetBackgroundColor(Android.Graphics.Color.Transparent);

                // Lifestyle tiles pin the title box to the bottom of the tile; the else branch
                // replaces these params with ones that carry no alignment rule.
                Android.Widget.RelativeLayout.LayoutParams titleBackroundParams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
                titleBackroundParams.AddRule(Android.Widget.LayoutRules.AlignParentBottom);
                _titleBackround.LayoutParameters = titleBackroundParams;
        
                // The category box becomes WrapContent wide at the top right, instead of the
                // full-width box created in GetTileViews.
                Android.Widget.RelativeLayout.LayoutParams categoryBackroundParams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.WrapContent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
                categoryBackroundParams.AddRule(Android.Widget.LayoutRules.AlignParentTop);
                categoryBackroundParams.AddRule(Android.Widget.LayoutRules.AlignParentRight);
                _categoryBackround.LayoutParameters = categoryBackroundParams;

                // if tile has no Image Url give the Background a color
                if (string.IsNullOrEmpty(ViewModel.ImageUrl))
                {
                    Background.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());
                }
                else
                {
                    Background.SetBackgroundColor(Android.Graphics.Color.Transparent);
                }

                // After upper-casing, ß is replaced by SS so the title is fully capitalized.
                _title.Text = tile.Title.ToUpper();
                _title.Text = _title.Text.Replace("ß", "SS");

                // Highlight of Title
				string content = _title.Text;
				SpannableString stringSpannable = new Android.Text.SpannableString (content);
                // The background span colours only the glyphs, so each wrapped line gets its own
                // highlight bar rather than the whole title box being filled.
                stringSpannable.SetSpan(new BackgroundColorSpan(ApplicationColors.Color01.ToAndroid()), 0, content.Length, Android.Text.SpanTypes.ExclusiveExclusive);
                _title.TextFormatted = stringSpannable;

                _category.Text = tile.Category.ToUpper();
                _category.Text = _category.Text.Replace("ß", "SS");
                _category.LetterSpacing = 0.2f;
                _category.SetLineSpacing(2, 1f);
                _date.LetterSpacing = 0.2f;
                _date.SetLineSpacing(2, 1f);
            }
            else
            {
                _title.SetMaxLines(int.MaxValue);
                _title.SetTextColor(ApplicationColors.Color02.ToAndroid());
                _title.LetterSpacing = 0f;
                _title.Typeface = Android.Graphics.Typeface.Default;
                _title.TextSize = 22;
                _titleBackround.SetBackgroundColor(Android.Graphics.Color.Transparent);
                _titleBackround.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
                _title.Text = tile.Title;
                _category.Text = tile.Category;
            }

			// Without an image URL the image view is removed from layout, leaving the coloured
			// background visible.
			_image.Visibility = string.IsNullOrEmpty(ViewModel.ImageUrl) ? ViewStates.Gone : ViewStates.Visible;
		
            // Datesorter ------------------------

			long regTime = Convert.ToInt64 (tile.dateInterval);
			// A zero dateInterval means no date: the else branch clears the date text and hides
			// its box.
			if (regTime!=0) {
				string dateNews = "";

                // UTC time is measured against the 1970 epoch, matching a UTC-based dateInterval.
                var currentTime = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
                var newsTime = Convert.ToInt32(tile.dateInterval);
				// passedTime is in seconds; a timestamp in the future gives a negative value,
				// which lands in the minutes branch and shows one minute.
				var passedTime = currentTime-newsTime;

				// Each unit rounds half away from zero, so anything under 90 seconds shows one
				// minute and 3599 seconds rounds up to "VOR 60 MINUTEN".
				if (passedTime < 3600) {
					var minutesPassed = Convert.ToDouble (passedTime)/Convert.ToDouble (60);
					var minutesPassedComma = Math.Round(minutesPassed, MidpointRounding.AwayFromZero);
					if (minutesPassedComma <= 1) {
						dateNews = "VOR 1 MINUTE";
					} else {
						dateNews = "VOR " + minutesPassedComma + " MINUTEN";
					}
				} else {
					// For example, 5400 seconds is 1.5 hours, which rounds to 2 and shows "VOR 2
					// STUNDEN".
					if (passedTime < 86400) {
						var hoursPassed = Convert.ToDouble (passedTime) / Convert.ToDouble (3600);
                        var hoursPassedComma = Math.Round(hoursPassed, MidpointRounding.AwayFromZero);
						if (hoursPassedComma <= 1) {
							dateNews = "VOR 1 STUNDE";
						} else {
							dateNews = "VOR " + hoursPassedComma + " STUNDEN";
						}
					} else {
						if (passedTime < 604800) {
							var daysPassed = Convert.ToDouble (passedTime) / Convert.ToDouble (86400);
                            var daysPassedComma = Math.Round(daysPassed, MidpointRounding.AwayFromZero);
							if (daysPassedComma <= 1) {
								dateNews = "VOR 1 TAG";
							} else {
								dateNews = "VOR " + daysPassedComma + " TAGEN";
							}
						} else {
							// Weeks cover 7 up to 28 days; e.g. 27 days is about 3.86 weeks and
							// shows "VOR 4 WOCHEN".
							if (passedTime < 2419200 && passedTime >= 604800) {
								var weeksPassed = Convert.ToDouble (passedTime) / Convert.ToDouble (604800);
                                var weeksPassedComma = Math.Round(weeksPassed, MidpointRounding.AwayFromZero);
								if (weeksPassedComma <= 1) {
									dateNews = "VOR 1 WOCHE";
								} else {
									dateNews = "VOR " + weeksPassedComma + " WOCHEN";
								}
							} else {
								if (passedTime < 31536000 && passedTime >= 2419200) {
									// Months divide by a 30-day month while the branch starts at
									// 28 days, so ages from 28 to just under 45 days show "VOR 1
									// MONAT"; the branch ends at 365 days, where 364 days reads as
									// 12 months.
									var monthsPassed = Convert.ToDouble (passedTime) / Convert.ToDouble (2592000);
                                    var monthsPassedComma = Math.Round(monthsPassed, MidpointRounding.AwayFromZero);
									if (monthsPassedComma <= 1) {
										dateNews = "VOR 1 MONAT";
									} else {
										dateNews = "VOR " + monthsPassedComma + " MONATEN";
									}
								} else {
									if (passedTime >= 31536000) {
										var yearsPassed = Convert.ToDouble (passedTime) / Convert.ToDouble (31536000);
                                        // Years use 365-day years; 547.5 days is exactly 1.5 years
                                        // and rounds to 2.
                                        var yearsPassedComma = Math.Round(yearsPassed, MidpointRounding.AwayFromZero);
										if (yearsPassedComma <= 1) {
											dateNews = "VOR 1 JAHR";
										} else {
											dateNews = "VOR " + yearsPassedComma + " JAHREN";
										}
									}
								}
							}
						}
					}
				}

				_date.Text = dateNews;
				// With a category but no title, the category gets a trailing space before the
				// leading-space step below.
				if (!string.IsNullOrEmpty (tile.Category) && string.IsNullOrEmpty (tile.Title)) {
					_category.Text = tile.Category.ToUpper () + " ";
				}

                // if text is empty make background empty
                if (_category.Text.Equals(string.Empty))
                {
                        // With no category, the date moves into the top-right category box; the
                        // date text is then empty, so its own box is hidden by the check further
                        // down.
                        if (!_date.Text.Equals(string.Empty))
                        {
                        _category.Text = " " + _date.Text.ToUpper();
                        _date.Text = string.Empty;
                        _categoryBackround.Visibility = ViewStates.Visible;
                }
                        else
                        {
                        _categoryBackround.Visibility = ViewStates.Invisible;
                         }
                }
                else
                {
                    _category.Text = " " + _category.Text.ToUpper();
                    _categoryBackround.Visibility = ViewStates.Visible;
                    }

                if (_date.Text.Equals(string.Empty))
                {
                    _dateBackround.Visibility = ViewStates.Invisible;
                }
                else
                {
                    _date.Text = " " + _date.Text.ToUpper();
                    _dateBackround.Visibility = ViewStates.Visible;
                    }

                    if (_title.Text.Equals(string.Empty))
                    {
                        _titleBackround.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                    _titleBackround.Visibility = ViewStates.Visible;
                }
			}
			else
			{
				_date.Text = string.Empty;
				_dateBackround.Visibility = ViewStates.Invisible;
			}

            // Datesorter end ------------------
            if (tile.HideTitle == success)
            {
                 _title.Visibility = ViewStates.Invisible;
                _titleBackround.Visibility = ViewStates.Invisible;
            }
            else
            {
                _title.Visibility = ViewStates.Visible;
                _titleBackround.Visibility = ViewStates.Visible;
            }
		}

		/// <summary>
		/// Called to build the views once per holder; later bindings only change their content,
		/// style and layout params.
		/// </summary>
		protected override IEnumerable<Android.Views.View> GetTileViews (Android.Content.Context context)
		{
			_image = new Android.Widget.ImageView(context);
			_image.SetScaleType (Android.Widget.ImageView.ScaleType.CenterCrop);
			_image.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams (Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.MatchParent);

            Android.Widget.RelativeLayout.LayoutParams layoutparams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
            // The left margin leaves room for the 10dp coloured bar drawn beside the title.
            layoutparams.LeftMargin = ApplicationConstants.Dp10.ToPixels();

            _title = new Android.Widget.TextView (context);
			_title.SetTextColor (ApplicationColors.Color02.ToAndroid());
            _title.TextSize = 22;
            // The fixed id 265 lets the bar's AlignTop and AlignBottom rules find the title inside
            // the same container, so the bar stretches to the title's height.
            _title.Id = 265;

            _title.SetLineSpacing(-10, 1f);
			_title.LayoutParameters = layoutparams;
			_title.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

            // Width starts as MatchParent but is then set to 10dp in pixels; the height comes from
            // the two alignment rules.
            Android.Widget.RelativeLayout.LayoutParams leftViewParams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.MatchParent);
            leftViewParams.AddRule(Android.Widget.LayoutRules.AlignParentLeft);
            leftViewParams.Width = ApplicationConstants.Dp10.ToPixels();
            leftViewParams.AddRule(Android.Widget.LayoutRules.AlignBottom, 265);
            leftViewParams.AddRule(Android.Widget.LayoutRules.AlignTop, 265);

            Android.Widget.RelativeLayout leftView = new Android.Widget.RelativeLayout(context);
            leftView.LayoutParameters = leftViewParams;
            leftView.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());

            _titleBackround = new Android.Widget.RelativeLayout(context);

            Android.Widget.RelativeLayout.LayoutParams titlebackroundparams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
            _titleBackround.LayoutParameters = titlebackroundparams;    
            _titleBackround.AddView(_title);
            _titleBackround.AddView(leftView);
            _titleBackround.SetPadding(ApplicationConstants.Dp0.ToPixels(), 0, ApplicationConstants.Dp10.ToPixels(), ApplicationConstants.Dp5.ToPixels());

            _category = new Android.Widget.TextView(context);
            _category.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());
            _category.SetTextColor(ApplicationColors.Color02.ToAndroid());
            _category.Typeface = TypefaceLoader.Instance.Load("OpenSans_Bold.ttf");
            _category.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            _category.TextSize = 14;
            _category.SetPadding(ApplicationConstants.Dp0.ToPixels(), 0, ApplicationConstants.Dp10.ToPixels(), 0);

            _categoryBackround = new Android.Widget.RelativeLayout(context);

            Android.Widget.RelativeLayout.LayoutParams categoryBackroundParams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.MatchParent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
            categoryBackroundParams.AddRule(Android.Widget.LayoutRules.AlignParentTop);
            categoryBackroundParams.AddRule(Android.Widget.LayoutRules.AlignParentRight);
            _categoryBackround.LayoutParameters = categoryBackroundParams;

            _categoryBackround.AddView(_category);
            // Id 10 is the anchor for the date box's Below rule, placing the date directly under
            // the category.
            _categoryBackround.Id = 10;
            _categoryBackround.SetPadding(ApplicationConstants.Dp0.ToPixels(), ApplicationConstants.Dp5.ToPixels(), 0, 0);

            _date = new Android.Widget.TextView(context);
            _date.SetBackgroundColor(ApplicationColors.Color01.ToAndroid());
            _date.SetTextColor(ApplicationColors.Color02.ToAndroid());
            _date.TextSize = 14;
            _date.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            _date.Typeface = TypefaceLoader.Instance.Load("OpenSans_Bold.ttf");
            _date.SetPadding(ApplicationConstants.Dp0.ToPixels(), 0, ApplicationConstants.Dp10.ToPixels(), 0);

            _dateBackround = new Android.Widget.RelativeLayout(context);

            Android.Widget.RelativeLayout.LayoutParams dateBackroundParams = new Android.Widget.RelativeLayout.LayoutParams(Android.Widget.RelativeLayout.LayoutParams.WrapContent, Android.Widget.RelativeLayout.LayoutParams.WrapContent);
            dateBackroundParams.AddRule(Android.Widget.LayoutRules.Below, _categoryBackround.Id);
            dateBackroundParams.AddRule(Android.Widget.LayoutRules.AlignParentRight);
            _dateBackround.LayoutParameters = dateBackroundParams;

            _dateBackround.AddView(_date);
        
            _dateBackround.SetPadding(ApplicationConstants.Dp0.ToPixels(), 0, 0, ApplicationConstants.Dp5.ToPixels());

             return new List<Android.Views.View> { _image, _categoryBackround, _dateBackround, _titleBackround };
		}

		/// <summary>
		/// Runs the select command with no parameter for each touch event the base class forwards.
		/// </summary>
		protected override void OnTouch (Android.Views.View.TouchEventArgs e)
		{
			ViewModel.SelectCommand.Execute (null);
		}

		/// <summary>
		/// The old bitmap is cleared first so a reused holder never shows the previous tile's
		/// picture while loading or when the new tile has no URL.
		/// </summary>
		protected override void LoadImage ()
		{   
			_image.SetImageBitmap (null);
			if(!string.IsNullOrEmpty (ViewModel.ImageUrl)) {
				ImageLoader.Load(ViewModel.ImageUrl, _image);
			}
        }
    }
}
