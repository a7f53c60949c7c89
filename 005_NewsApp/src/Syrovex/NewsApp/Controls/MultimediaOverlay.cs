using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The layer over a PDF page that marks its multimedia items; hidden unless Show is set.
	/// </summary>
	public class MultimediaOverlay : ContentView
	{
		public static readonly BindableProperty ShowProperty = BindableProperty.Create(nameof(Show), typeof(bool), typeof(MultimediaOverlay), false, propertyChanged: (b, o, n) => ((MultimediaOverlay)b).Update());
		public static readonly BindableProperty OverlayProperty = BindableProperty.Create(nameof(Overlay), typeof(object), typeof(MultimediaOverlay), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((MultimediaOverlay)b).Update());

		public bool Show { get => (bool)GetValue(ShowProperty); set => SetValue(ShowProperty, value); }
		public object Overlay { get => GetValue(OverlayProperty); set => SetValue(OverlayProperty, value); }

		public MultimediaOverlay()
		{
			Update();
		}

		/// <summary>
		/// The overlay is a view of its own (e.g. the marks of one page), shown as the content.
		/// </summary>
		private void Update()
		{
			Content = Overlay as Microsoft.Maui.Controls.View;
			IsVisible = Show && Content != null;
		}
	}
}
