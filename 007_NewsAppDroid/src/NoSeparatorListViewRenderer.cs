/*
 * Registered as the renderer for every Xamarin.Forms ListView. Once the base renderer has created
 * the native list, it removes the list's divider drawable and sets the divider height to zero.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using NewsApp.Droid;
using Android.App;

[assembly:ExportRenderer(typeof (ListView), typeof (NoSeparatorListViewRenderer))]
namespace NewsApp.Droid
{
    public class NoSeparatorListViewRenderer : ListViewRenderer
    {
        public NoSeparatorListViewRenderer() : base() { }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.Divider = null;
                Control.DividerHeight = 0;
            }
        }
    }
}
