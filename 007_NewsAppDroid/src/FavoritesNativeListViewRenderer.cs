/*
 * Shows the Forms FavoritesNativeListView as a native Android ListView; the ExportRenderer
 * attribute registers the renderer. The native control is created once. Each time an element is
 * attached, and each time its ItemsSource changes, a new
 * FavoritesAndNotificationsNativeListViewAdapter is built from the current Forms context and
 * element. The list reloads by replacing its whole adapter.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using NewsApp.Droid.Views;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ListView = Android.Widget.ListView;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.FavoritesNativeListView), typeof(NewsApp.Droid.FavoritesNativeListViewRenderer))]
namespace NewsApp.Droid
{
    class FavoritesNativeListViewRenderer : ViewRenderer<FavoritesNativeListView, ListView>
    {
        public FavoritesNativeListViewRenderer()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<FavoritesNativeListView> e)
        {
            base.OnElementChanged(e);

            // Control outlives element swaps, so the ListView is only created on the first attach.
            if (Control == null)
            {
                SetNativeControl(new ListView(Xamarin.Forms.Forms.Context));
            }
            if (e.NewElement != null)
            {
                this.Control.Adapter = new FavoritesAndNotificationsNativeListViewAdapter(Xamarin.Forms.Forms.Context as Activity, e.NewElement);
                // The Forms separator color is converted into an Android drawable for the native
                // divider. DividerHeight 1 is measured in pixels.
                this.Control.Divider = new ColorDrawable(((Xamarin.Forms.ListView)this.Element).SeparatorColor.ToAndroid());
                this.Control.DividerHeight = 1;
            }
        }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Xamarin.Forms.ListView.ItemsSourceProperty.PropertyName)
            {
                // Swapping the adapter is the only way a new ItemsSource reaches the native list.
                // Other property changes leave it as it is.
                this.Control.Adapter = new FavoritesAndNotificationsNativeListViewAdapter(Xamarin.Forms.Forms.Context as Activity, this.Element);
            }
        }
    }
}
