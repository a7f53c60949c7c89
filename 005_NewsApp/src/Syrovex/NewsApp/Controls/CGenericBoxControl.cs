/*
 * Puts a bold heading label above a white box. The heading is bound to Heading, and any view
 * assigned to BoxContent is moved into the box by the property-changed callback. Through the
 * ContentProperty attribute, this includes the child written inside the element in XAML.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A titled box: the heading above, the given content below on a white ground.
	/// </summary>
	[ContentProperty(nameof(BoxContent))]
	public class CGenericBoxControl : ContentView
	{
		public static readonly BindableProperty HeadingProperty = BindableProperty.Create(nameof(Heading), typeof(string), typeof(CGenericBoxControl), string.Empty);
		/// <summary>
		/// Assigning null empties the box; the heading stays.
		/// </summary>
		public static readonly BindableProperty BoxContentProperty = BindableProperty.Create(nameof(BoxContent), typeof(Microsoft.Maui.Controls.View), typeof(CGenericBoxControl), null, propertyChanged: (b, o, n) => ((CGenericBoxControl)b).m_ctrlBox.Content = (Microsoft.Maui.Controls.View)n);

		private readonly ContentView m_ctrlBox = new ContentView { BackgroundColor = Microsoft.Maui.Graphics.Colors.White };

		public string Heading { get => (string)GetValue(HeadingProperty); set => SetValue(HeadingProperty, value); }
		public Microsoft.Maui.Controls.View BoxContent { get => (Microsoft.Maui.Controls.View)GetValue(BoxContentProperty); set => SetValue(BoxContentProperty, value); }

		public CGenericBoxControl()
		{
			var oHeading = new Label { Margin = new Thickness(15, 0, 15, 5), FontAttributes = FontAttributes.Bold };
			oHeading.SetBinding(Label.TextProperty, new Binding(nameof(Heading), source: this));
			// The stack becomes the control's own content, so a BoxContent child goes inside the
			// white box and does not replace the heading.
			base.Content = new VerticalStackLayout { Children = { oHeading, m_ctrlBox } };
		}
	}
}
