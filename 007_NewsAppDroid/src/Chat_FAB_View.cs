/*
 * A RelativeLayout that hosts a floating chat button. Each constructor inflates a layout chosen by
 * API level and wires the button's click to mark a chat request in local storage, push user
 * attributes and open the Intercom messenger. Each layout pass then tints the button's background
 * and recolors its icon with the app colors. This depends on the drawable structure of whichever
 * layout was inflated.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using IO.Intercom.Android.Sdk;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ImageButton = Android.Widget.ImageButton;
using RelativeLayout = Android.Widget.RelativeLayout;
using View = Android.Views.View;

namespace NewsApp.Droid
{
    public class Chat_FAB_View : RelativeLayout
    {
        private ImageButton _fab;

        public Chat_FAB_View(Context context)
            : base(context)
        {
            Initialize(context);
        }

        public Chat_FAB_View(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public Chat_FAB_View(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// Inflating with this view as the root attaches the layout's children to it. The returned
        /// view is therefore this view, and the button lookup searches the inflated children.
        /// </summary>
        private void Initialize(Context context)
        {
            var inflater = LayoutInflater.FromContext(context);
            View view;

            if ((int)Build.VERSION.SdkInt >= 21)
            {
                view = inflater.Inflate(Resource.Layout.chat_fab_view_lollipop, this);
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.chat_fab_view, this);
            }

            _fab = view.FindViewById<ImageButton>(Resource.Id.chat_fab);
            _fab.Click += (s, e) =>
            {
                // The stored request is tagged as a chat with an empty date request type, then
                // written back to storage before the messenger opens.
                var localData = App.Storage.localDataStorage.localData;
                localData.RequestType = "Chat";
                localData.DateRequestType = string.Empty;
                App.Storage.localDataStorage.localData = localData;

                // User attributes are pushed first, and only then is the Intercom messenger
                // displayed.
                DependencyService.Get<IChatServices>().updateUserWithAttributes();

                Intercom.Client().DisplayMessenger();
            };
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            // Set the background color
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
            {
                // On API 21+ the background is a layer list whose accent_circle layer is itself a
                // layer list holding the accent_background shape. These casts depend on that
                // structure and throw if the drawable differs.
                var bck = (LayerDrawable)_fab.Background;
                var circle = (LayerDrawable)bck.FindDrawableByLayerId(Resource.Id.accent_circle);
                var gd = (GradientDrawable)circle.FindDrawableByLayerId(Resource.Id.accent_background);
                gd.SetColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            }
            else
            {
                // Below API 21 the background is the shape itself, matching the older layout
                // chosen in Initialize.
                var gd = (GradientDrawable)_fab.Background;
                gd.SetColor(NewsApp.Resources.ApplicationColors.Color01.ToAndroid());
            }

            // The chat_fab.png icon is loaded and recolored on every layout pass, so a new bitmap
            // drawable is created each time.
            var bitmap = ((BitmapDrawable)Xamarin.Forms.Platform.Android.ResourceManager.GetDrawable(global::Xamarin.Forms.Forms.Context.Resources, "chat_fab.png")).Bitmap;
            Bitmap temp = ImageUtils.Recolor(bitmap, NewsApp.Resources.ApplicationColors.Color02.ToAndroid());
            BitmapDrawable bmd = new BitmapDrawable(temp);
            _fab.SetImageDrawable(bmd);
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
        }
    }
}
