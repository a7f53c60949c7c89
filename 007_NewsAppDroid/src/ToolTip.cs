/*
 * Shows the tooltip overlay that follows onboarding: two black text lines from the language
 * resources, an arrow graphic passed through a black recolour, and a button labelled with the
 * title given to the constructor. Tapping either the overlay or the button records that onboarding
 * was shown and asks the MainActivity to remove the tooltip. The button also first sends a message
 * to open the push center.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

using NewsApp;

namespace NewsApp.Droid
{
	public class ToolTip : LinearLayout
	{
		/// <summary>
		/// Set only by the two-argument constructor; the layout-inflation constructors leave it
		/// null.
		/// </summary>
		private string _title;

		public ToolTip(Context context, string title) : base(context)
        {
            _title = title;

			Initialize(context);
		}

		public ToolTip(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize(context);
		}

		public ToolTip(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize(context);
		}

		void Initialize(Context context)
		{
			LayoutInflater inflater = LayoutInflater.FromContext(context);

            Android.Views.View view = inflater.Inflate(Resource.Layout.ToolTipView, this);

            var yellowButton_OK = view.FindViewById(Resource.Id.yellowButton_OK) as Android.Widget.Button;
            var navbarColor_Att = view.FindViewById(Resource.Id.navbarColor_Arrow) as Android.Widget.ImageView;
            var tooltip_firstText = view.FindViewById(Resource.Id.tooltip_firstText) as Android.Widget.TextView;
            tooltip_firstText.Text = NewsApp.Resources.ApplicationLanguage.Onboarding_FirstText;
            tooltip_firstText.SetTextColor(Android.Graphics.Color.Black);
            // The Red_Obdania theme uses OpenSans Bold; every other theme uses RobotoCondensed
            // Regular.
            tooltip_firstText.Typeface = ApplicationSettings.AppTheme == AppTheme.Red_Obdania ? 
                TypefaceLoader.Instance.Load("OpenSans_Bold.ttf") : 
                TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            // Both text lines use a fixed 17 in scaled pixels, so their size follows the user's
            // font-scale setting.
            tooltip_firstText.SetTextSize(Android.Util.ComplexUnitType.Sp, 17);
            var tooltip_lastText = view.FindViewById(Resource.Id.tooltip_lastText) as Android.Widget.TextView;
            tooltip_lastText.Text = NewsApp.Resources.ApplicationLanguage.Onboarding_LastText;
            tooltip_lastText.SetTextColor(Android.Graphics.Color.Black);
            tooltip_lastText.Typeface = ApplicationSettings.AppTheme == AppTheme.Red_Obdania ? 
                TypefaceLoader.Instance.Load("OpenSans_Bold.ttf") : 
                TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            tooltip_lastText.SetTextSize(Android.Util.ComplexUnitType.Sp, 17);
            var toolTip_Rel = view.FindViewById(Resource.Id.toolTip_Relativ) as Android.Widget.RelativeLayout;
            // Sets OnboardingShown before removing the tooltip; OnboardingView reads this flag to
            // decide whether to show its new-server-data notice.
            toolTip_Rel.Click += (b, c) =>
            {
                MainActivity main = context as MainActivity;


                App.Storage.AppSettings.OnboardingShown = true;

                main.removeToolTip();
            };

            // The graphic is read from the app resources through Forms.Context, then passed
            // through ImageUtils.Recolor with black before being shown as the arrow.
            Bitmap theBitmap = ((BitmapDrawable)ResourceManager.GetDrawable(Xamarin.Forms.Forms.Context.Resources, "ToolTipGraphic.png")).Bitmap;
            Bitmap grayscale = ImageUtils.Recolor(theBitmap, Android.Graphics.Color.Black);
            BitmapDrawable theDrawable = new BitmapDrawable(grayscale);
            navbarColor_Att.SetImageDrawable(theDrawable);

            yellowButton_OK.Text = this._title;
            yellowButton_OK.SetBackgroundColor(NewsApp.Resources.ApplicationColors.Navbar.ToAndroid());
            yellowButton_OK.SetTextColor(NewsApp.Resources.ApplicationColors.Menu.ToAndroid());
            // Both click handlers cast context to MainActivity to remove the tooltip, so the view
            // expects to live in that activity.
            yellowButton_OK.Click += (b, e) =>
            {
                MessagingCenter.Send<object>(this, "OpenPushCenterFromOnboarding");

                MainActivity main = context as MainActivity;

                App.Storage.AppSettings.OnboardingShown = true;

                main.removeToolTip();
            };
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			base.OnLayout(changed, l, t, r, b);
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
		}
	}		        
}
