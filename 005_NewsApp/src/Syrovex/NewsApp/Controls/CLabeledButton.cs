/*
 * Makes a tappable view from two stacked labels, an icon glyph and a caption, both bound to this
 * control's properties. A tap gesture on the control calls Tap, which checks IsEnabled and the
 * command's CanExecute before running it. The control also joins the accessibility tree, takes
 * Caption as its spoken name, and gets the button accessibility effect.
 */
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A bottom-bar button: a MaterialSymbols icon over a small caption. A tap runs Command.
	/// </summary>
	public class CLabeledButton : ContentView
	{
		public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(CLabeledButton), string.Empty);
		public static readonly BindableProperty CaptionProperty = BindableProperty.Create(nameof(Caption), typeof(string), typeof(CLabeledButton), string.Empty);
		public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CLabeledButton), null);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CLabeledButton), null);

		public string Icon { get => (string)GetValue(IconProperty); set => SetValue(IconProperty, value); }
		public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

		public CLabeledButton()
		{
			// Both labels are input-transparent so taps fall through to the recognizer on the
			// control itself.
			var oIcon = new Label { FontFamily = "MaterialSymbols", FontSize = 24, HorizontalTextAlignment = TextAlignment.Center, TextColor = Util.Colors.ToolBarTextColor, InputTransparent = true };
			oIcon.SetBinding(Label.TextProperty, new Binding(nameof(Icon), source: this));
			var oCaption = new Label { FontSize = 11, HorizontalTextAlignment = TextAlignment.Center, TextColor = Util.Colors.ToolBarTextColor, InputTransparent = true };
			oCaption.SetBinding(Label.TextProperty, new Binding(nameof(Caption), source: this));
			Content = new VerticalStackLayout { VerticalOptions = LayoutOptions.Center, Children = { oIcon, oCaption } };

			var oTap = new TapGestureRecognizer();
			oTap.Tapped += (s, e) => Tap();
			GestureRecognizers.Add(oTap);
			// Without this the container would not be exposed to screen readers. The name binding
			// lets the caption change at run time and still be announced.
			SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
			SetBinding(AutomationProperties.NameProperty, new Binding(nameof(Caption), source: this));
			ButtonAccessibilityEffect.Attach(this);
		}

		/// <summary>
		/// Runs the command when the button is enabled and the command allows it.
		/// </summary>
		public void Tap()
		{
			// A null Command, a disabled control or a false CanExecute all end here without doing
			// anything. Tap is public, so code can trigger the same checked path that a tap uses.
			if (IsEnabled && Command?.CanExecute(CommandParameter) == true)
				Command.Execute(CommandParameter);
		}
	}
}
