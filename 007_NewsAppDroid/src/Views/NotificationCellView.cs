using Android.App;
using Android.Views;
using Android.Widget;
using NewsApp.Resources;
using Xamarin.Forms.Platform.Android;

namespace NewsApp.Droid.Views
{
    /// <summary>
    /// A row of the favourites and push history list: title and date; a tap opens the item. Favourite
    /// rows also get a star that toggles the favourite; read items are shown in the lighter text colour.
    /// </summary>
    internal class NotificationCellView : LinearLayout
    {
        readonly TextView _title, _date;
        readonly ImageButton _favorite;
        FavoriteAndPushHistoryItemViewModel _viewModel;

        public NotificationCellView(Activity context, bool isPush) : base(context)
        {
            Orientation = Orientation.Horizontal;
            var texts = new LinearLayout(context) { Orientation = Orientation.Vertical };
            _title = new TextView(context);
            _title.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Bold.ttf");
            _date = new TextView(context);
            _date.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            texts.AddView(_title);
            texts.AddView(_date);
            AddView(texts, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1));
            if (!isPush)
            {
                _favorite = new ImageButton(context);
                _favorite.Click += (s, e) => _viewModel?.FavoriteCommand?.Execute(_viewModel);
                AddView(_favorite);
            }
            Click += (s, e) => _viewModel?.OpenCommand?.Execute(_viewModel);
        }

        public void SetViewModel(FavoriteAndPushHistoryItemViewModel viewModel)
        {
            _viewModel = viewModel;
            _title.Text = viewModel.Title;
            _date.Text = viewModel.Date;
            _title.SetTextColor(viewModel.IsRead ? ApplicationColors.Text.ToAndroid() : ApplicationColors.Headline.ToAndroid());
            if (_favorite != null)
            {
                _favorite.Selected = viewModel.IsFavorited;
            }
        }
    }
}
