/*
 * Overlays a centred logo and a bottom-anchored stack of two buttons in one grid cell on the base
 * colour. The buttons stay hidden until ShowButtons is true. Their Command properties are bound to
 * LoginCommand and SkipCommand on this view, so commands assigned later still reach the buttons.
 * LoginButton and SkipButton are also exposed directly for callers that need the buttons
 * themselves.
 */
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The launch screen over the whole root page: the app logo and, once the app is ready, the
	/// Login and Skip buttons.
	/// </summary>
	public class CLaunchView : ContentView
	{
		public static readonly BindableProperty ShowButtonsProperty = BindableProperty.Create(nameof(ShowButtons), typeof(bool), typeof(CLaunchView), false);
		public static readonly BindableProperty LoginCommandProperty = BindableProperty.Create(nameof(LoginCommand), typeof(ICommand), typeof(CLaunchView), null);
		public static readonly BindableProperty SkipCommandProperty = BindableProperty.Create(nameof(SkipCommand), typeof(ICommand), typeof(CLaunchView), null);

		public bool ShowButtons { get => (bool)GetValue(ShowButtonsProperty); set => SetValue(ShowButtonsProperty, value); }
		public ICommand LoginCommand { get => (ICommand)GetValue(LoginCommandProperty); set => SetValue(LoginCommandProperty, value); }
		public ICommand SkipCommand { get => (ICommand)GetValue(SkipCommandProperty); set => SetValue(SkipCommandProperty, value); }

		public Button LoginButton { get; }
		public Button SkipButton { get; }

		public CLaunchView()
		{
			BackgroundColor = Util.Colors.BaseColor;

			// The logo is an embedded resource in this assembly, so the string must match the
			// resource's manifest name exactly.
			var oLogo = new Image
			{
				Source = Microsoft.Maui.Controls.ImageSource.FromResource("Syrovex.NewsApp.Images.cn-icon.png", typeof(CLaunchView).Assembly),
				HeightRequest = 120,
				Aspect = Aspect.AspectFit,
				VerticalOptions = LayoutOptions.Center
			};

			LoginButton = new Button { Text = global::Syrovex.NewsApp.Resources.Strings.Login, AutomationId = "LaunchView_LoginButton" };
			LoginButton.SetBinding(Button.CommandProperty, new Binding(nameof(LoginCommand), source: this));
			SkipButton = new Button { Text = global::Syrovex.NewsApp.Resources.Strings.Skip, AutomationId = "LaunchView_SkipButton" };
			SkipButton.SetBinding(Button.CommandProperty, new Binding(nameof(SkipCommand), source: this));

			// VerticalOptions End keeps the buttons at the bottom while the logo stays centred in
			// the same cell. The margins hold them 40 units off the sides and 60 off the bottom.
			var oButtons = new VerticalStackLayout { Spacing = 10, Margin = new Thickness(40, 0, 40, 60), VerticalOptions = LayoutOptions.End, Children = { LoginButton, SkipButton } };
			oButtons.SetBinding(IsVisibleProperty, new Binding(nameof(ShowButtons), source: this));

			// Both children occupy row 0, column 0 and overlap. The buttons are added second, so
			// they draw above the logo.
			Content = new Grid { Children = { oLogo, oButtons } };
		}
	}
}
