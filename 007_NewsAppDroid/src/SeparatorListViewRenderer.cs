/*
 * A ListView renderer that sets the native list's divider height to zero once its control exists,
 * so no divider lines are drawn between rows.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ListView = Android.Widget.ListView;
using View = Android.Views.View;

namespace NewsApp.Droid
{
	public class SeparatorListViewRenderer : ListViewRenderer
	{

		public SeparatorListViewRenderer()
		{
		}

		/// <inheritdoc />
		protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.ListView> e)
		{
			base.OnElementChanged(e);
			if (Control != null)
			{
				Control.DividerHeight = 0;
			}
		}
	}
}
