/*
 * Stacks an image, a title, a message and an action button, centred vertically with padding.
 * Title, message and button are bound to this control's properties. The image is set in code by
 * the ImageSource callback, which passes the string through CImageSourceConverter. The button is
 * visible only while Command is not null, and ActionText gives its label.
 */
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Converter;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// Placeholder for an empty screen: image, title, message and an optional action button.
	/// </summary>
	public class CNoContentControl : ContentView
	{
		/// <summary>
		/// Property-changed callbacks run only when the value changes, so the default empty string
		/// never reaches the converter. The image stays unset until another value is assigned, and
		/// each change creates a new converter.
		/// </summary>
		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(CNoContentControl), string.Empty, propertyChanged: (b, o, n) => ((CNoContentControl)b).m_ctrlImage.Source = (Microsoft.Maui.Controls.ImageSource)new CImageSourceConverter().Convert(n, typeof(Microsoft.Maui.Controls.ImageSource), null, null));
		public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(CNoContentControl), string.Empty);
		public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(CNoContentControl), string.Empty);
		public static readonly BindableProperty ActionTextProperty = BindableProperty.Create(nameof(ActionText), typeof(string), typeof(CNoContentControl), string.Empty);
		public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CNoContentControl), null);

		/// <summary>
		/// Kept as a field so the static property callback can reach the image of the right
		/// instance.
		/// </summary>
		private readonly Image m_ctrlImage;

		public string ImageSource { get => (string)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
		public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
		public string Message { get => (string)GetValue(MessageProperty); set => SetValue(MessageProperty, value); }
		public string ActionText { get => (string)GetValue(ActionTextProperty); set => SetValue(ActionTextProperty, value); }
		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }

		public CNoContentControl()
		{
			m_ctrlImage = new Image { HeightRequest = 80, WidthRequest = 80, Aspect = Aspect.AspectFit };
			var oTitle = new Label { FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
			oTitle.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
			var oMessage = new Label { HorizontalTextAlignment = TextAlignment.Center };
			oMessage.SetBinding(Label.TextProperty, new Binding(nameof(Message), source: this));
			var oAction = new Button();
			oAction.SetBinding(Button.TextProperty, new Binding(nameof(ActionText), source: this));
			oAction.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
			// Visibility follows only whether a command is set, not its CanExecute. A command that
			// cannot run still shows the button, which the Button's own command handling disables.
			oAction.SetBinding(IsVisibleProperty, new Binding(nameof(Command), source: this, converter: new CNotNullConverter()));
			Content = new VerticalStackLayout
			{
				Spacing = 15,
				Padding = new Thickness(30),
				VerticalOptions = LayoutOptions.Center,
				Children = { m_ctrlImage, oTitle, oMessage, oAction }
			};
		}

		/// <summary>
		/// This converter works only one way; ConvertBack throws, so it must not be used in a
		/// two-way binding.
		/// </summary>
		private class CNotNullConverter : IValueConverter
		{
			public object Convert(object oValue, System.Type oTargetType, object oParameter, System.Globalization.CultureInfo oCulture) => oValue != null;
			public object ConvertBack(object oValue, System.Type oTargetType, object oParameter, System.Globalization.CultureInfo oCulture) => throw new System.NotSupportedException();
		}
	}
}
