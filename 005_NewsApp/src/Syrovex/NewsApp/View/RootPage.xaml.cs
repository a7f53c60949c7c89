/*
 * Builds the root page's view tree in code: a three-row grid holding toolbar, content stacks,
 * bottom bar and overlays, each bound by property name to the view model.
 */
using FFImageLoading.Maui;

using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Converter;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

public partial class CRootPage : CBasePage<CRootViewModel>
{
	/// <summary>
	/// Resolves a localization key by calling the markup extension directly, outside XAML parsing.
	/// </summary>
	private static object Translate(string key)
	{
		return ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)new TranslateExtension { Text = key })
			.ProvideValue(new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider());
	}

	/// <summary>
	/// Children added later draw above earlier ones in the same row, so the overlays are added
	/// last.
	/// </summary>
	private void InitializeComponent()
	{
		var boolConverter = new CBoolConverter();

		Resources = new ResourceDictionary
		{
			{ "cnvImage", new CImageSourceConverter() },
			{ "cnvConvert", boolConverter },
			{ "cnvIndex", new ZeroBasedIndexConverter() }
		};

		this.SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
		this.BackgroundColor = Util.Colors.BaseColor;

		m_ctrlRoot = new Grid();
		m_ctrlRoot.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlRoot.VerticalOptions = LayoutOptions.Fill;
		m_ctrlRoot.Margin = new Thickness(0);
		m_ctrlRoot.RowSpacing = 0;
		m_ctrlRoot.BackgroundColor = Util.Colors.ContentBackgroundColor;
		m_ctrlRoot.RowDefinitions.Add(new RowDefinition { Height = AppConstants.ToolBarHeight });
		m_ctrlRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
		m_ctrlRoot.RowDefinitions.Add(new RowDefinition { Height = AppConstants.BottomBarHeight });

		m_ctrlLiveNewsViewStack = new CViewStack();
		Grid.SetRow(m_ctrlLiveNewsViewStack, 1);
		m_ctrlLiveNewsViewStack.IsVisible = false;
		m_ctrlLiveNewsViewStack.Margin = new Thickness(0);
		m_ctrlLiveNewsViewStack.RowSpacing = 0;
		m_ctrlLiveNewsViewStack.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlLiveNewsViewStack.VerticalOptions = LayoutOptions.Fill;

		m_ctrlRoot.Add(m_ctrlLiveNewsViewStack);

		m_ctrlEPaperViewStack = new CViewStack();
		Grid.SetRow(m_ctrlEPaperViewStack, 1);
		m_ctrlEPaperViewStack.IsVisible = false;
		m_ctrlEPaperViewStack.Margin = new Thickness(0);
		m_ctrlEPaperViewStack.RowSpacing = 0;
		m_ctrlEPaperViewStack.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlEPaperViewStack.VerticalOptions = LayoutOptions.Fill;

		m_ctrlRoot.Add(m_ctrlEPaperViewStack);

		m_ctrlMessageBar = new FlexLayout();
		Grid.SetRow(m_ctrlMessageBar, 0);
		m_ctrlMessageBar.BackgroundColor = Microsoft.Maui.Graphics.Colors.WhiteSmoke;
		m_ctrlMessageBar.IsVisible = false;
		m_ctrlMessageBar.Direction = Microsoft.Maui.Layouts.FlexDirection.Row;
		m_ctrlMessageBar.AlignContent = Microsoft.Maui.Layouts.FlexAlignContent.SpaceEvenly;

		var messageTitle = new Label
		{
			InputTransparent = true,
			Margin = new Thickness(10, 0),
			FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
			FontAttributes = FontAttributes.Bold
		};
		messageTitle.SetBinding(Label.TextProperty, new Binding("MessageTitle"));
		m_ctrlMessageBar.Add(messageTitle);

		var messageDescription = new Label
		{
			InputTransparent = true,
			Margin = new Thickness(10, 0),
			FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
			LineBreakMode = LineBreakMode.TailTruncation
		};
		messageDescription.SetBinding(Label.TextProperty, new Binding("MessageDescription"));
		m_ctrlMessageBar.Add(messageDescription);

		m_ctrlRoot.Add(m_ctrlMessageBar);

		m_ctrlToolbar = new Grid();
		Grid.SetRow(m_ctrlToolbar, 0);
		m_ctrlToolbar.SetBinding(VisualElement.IsVisibleProperty,
			new Binding("ShowContent"));
		m_ctrlToolbar.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlToolbar.VerticalOptions = LayoutOptions.Fill;
		m_ctrlToolbar.Margin = new Thickness(0);
		m_ctrlToolbar.Padding = new Thickness(10, 0, 10, 0);
		m_ctrlToolbar.BackgroundColor = Util.Colors.ToolBarBkgColor;
		m_ctrlToolbar.RowDefinitions.Add(new RowDefinition { Height = AppConstants.ToolBarHeight });
		m_ctrlToolbar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
		m_ctrlToolbar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30) });
		m_ctrlToolbar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		m_ctrlToolbar.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });

		m_btnPopContent = new Label();
		Grid.SetColumn(m_btnPopContent, 0);
		Grid.SetRow(m_btnPopContent, 0);
		m_btnPopContent.FontFamily = "MaterialSymbols";
		m_btnPopContent.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
		m_btnPopContent.HorizontalTextAlignment = TextAlignment.Start;
		m_btnPopContent.VerticalTextAlignment = TextAlignment.Center;
		m_btnPopContent.TextColor = Util.Colors.ToolBarTextColor;
		m_btnPopContent.Text = MaterialSymbols.ArrowBack;
		m_btnPopContent.IsVisible = false;
		m_btnPopContent.SetBinding(VisualElement.IsEnabledProperty,
			new Binding("ButtonsEnabled"));
		m_btnPopContent.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
		m_btnPopContent.SetValue(AutomationProperties.NameProperty, Translate("BackButtonAccessibilityLabel"));
		m_btnPopContent.Effects.Add(new ButtonAccessibilityEffect());

		m_ctrlToolbar.Add(m_btnPopContent);

		m_btnViewSpecific = new Label();
		Grid.SetColumn(m_btnViewSpecific, 1);
		Grid.SetRow(m_btnViewSpecific, 0);
		m_btnViewSpecific.FontFamily = "MaterialSymbols";
		m_btnViewSpecific.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
		m_btnViewSpecific.HorizontalTextAlignment = TextAlignment.Start;
		m_btnViewSpecific.VerticalTextAlignment = TextAlignment.Center;
		m_btnViewSpecific.TextColor = Util.Colors.ToolBarTextColor;
		m_btnViewSpecific.Text = MaterialSymbols.EventList;
		m_btnViewSpecific.IsVisible = false;
		m_btnViewSpecific.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
		m_btnViewSpecific.SetBinding(VisualElement.IsEnabledProperty,
			new Binding("ButtonsEnabled"));

		m_ctrlToolbar.Add(m_btnViewSpecific);

		var logo = new CachedImage
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			Aspect = Microsoft.Maui.Aspect.AspectFit,
			HeightRequest = 30,
			Source = (ImageSource)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("resource://Syrovex.NewsApp.Images.cn-icon.png")
		};
		Grid.SetColumn(logo, 2);
		Grid.SetRow(logo, 0);

		m_ctrlToolbar.Add(logo);

		m_btnNewsMode = new ContentView();
		Grid.SetColumn(m_btnNewsMode, 3);
		Grid.SetRow(m_btnNewsMode, 0);
		m_btnNewsMode.Padding = new Thickness(10);
		m_btnNewsMode.SetBinding(VisualElement.IsEnabledProperty,
			new Binding("ButtonsEnabled"));
		m_btnNewsMode.HorizontalOptions = LayoutOptions.End;
		m_btnNewsMode.VerticalOptions = LayoutOptions.Center;
		m_btnNewsMode.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
		m_btnNewsMode.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
		m_btnNewsMode.SetBinding(AutomationProperties.NameProperty,
			new Binding("NewsModeIconAccessibilityLabel"));
		m_btnNewsMode.Effects.Add(new ButtonAccessibilityEffect());

		var newsModeIcon = new Label
		{
			FontFamily = "MaterialSymbols",
			FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
			HorizontalTextAlignment = TextAlignment.Center,
			VerticalTextAlignment = TextAlignment.Center,
			InputTransparent = true,
			TextColor = Util.Colors.ToolBarTextColor
		};
		newsModeIcon.SetBinding(Label.TextProperty, new Binding("NewsModeIcon"));
		newsModeIcon.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
		m_btnNewsMode.Content = newsModeIcon;

		m_ctrlToolbar.Add(m_btnNewsMode);

		var toolbarSeparator = new BoxView
		{
			HeightRequest = 1,
			Margin = new Thickness(-10, 0, -10, 0),
			BackgroundColor = Color.FromArgb("#D6D6D6"),
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.End
		};
		Grid.SetRow(toolbarSeparator, 0);
		Grid.SetColumn(toolbarSeparator, 0);
		Grid.SetColumnSpan(toolbarSeparator, 4);

		m_ctrlToolbar.Add(toolbarSeparator);

		m_ctrlRoot.Add(m_ctrlToolbar);

		m_ctrlProgress = new ProgressControl();
		Grid.SetRow(m_ctrlProgress, 0);
		m_ctrlProgress.ProgressColor = Util.Colors.BaseColor;
		m_ctrlProgress.HeightRequest = AppConstants.ProgressBarHeight;
		m_ctrlProgress.VerticalOptions = LayoutOptions.End;
		m_ctrlProgress.HorizontalOptions = LayoutOptions.Fill;

		m_ctrlRoot.Add(m_ctrlProgress);

		m_ctrlPushedObjects = new StackLayout();
		Grid.SetRow(m_ctrlPushedObjects, 1);
		m_ctrlPushedObjects.Margin = new Thickness(0, 50, 0, 0);
		m_ctrlPushedObjects.Padding = new Thickness(0, 5, 0, 5);
		m_ctrlPushedObjects.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlPushedObjects.VerticalOptions = LayoutOptions.Start;
		m_ctrlPushedObjects.IsVisible = false;

		m_ctrlRoot.Add(m_ctrlPushedObjects);

		m_ctrlBottomBar = new Grid();
		Grid.SetRow(m_ctrlBottomBar, 2);
		m_ctrlBottomBar.SetBinding(VisualElement.IsVisibleProperty,
			new Binding("ShowContent"));
		m_ctrlBottomBar.Margin = new Thickness(0);
		m_ctrlBottomBar.ColumnSpacing = 10;
		m_ctrlBottomBar.HorizontalOptions = LayoutOptions.FillAndExpand;
		m_ctrlBottomBar.VerticalOptions = LayoutOptions.FillAndExpand;
		m_ctrlBottomBar.BackgroundColor = Util.Colors.BottomBarBkgColor;
		m_ctrlBottomBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		m_ctrlBottomBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
		m_ctrlBottomBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

		m_btnSettings = new CLabeledButton();
		Grid.SetColumn(m_btnSettings, 0);
		m_btnSettings.SetBinding(VisualElement.IsEnabledProperty,
			new Binding("ButtonsEnabled"));
		m_btnSettings.SetValue(CLabeledButton.IconProperty, MaterialSymbols.Settings);
		m_btnSettings.SetValue(CLabeledButton.CaptionProperty, Translate("Settings"));
		m_btnSettings.AutomationId = "RootPage_SettingsButton";
		m_ctrlBottomBar.Add(m_btnSettings);

		m_btnCommand1 = new CLabeledButton();
		Grid.SetColumn(m_btnCommand1, 1);
		m_btnCommand1.SetBinding(VisualElement.IsEnabledProperty,
			new Binding("ButtonsEnabled"));
		m_btnCommand1.SetBinding(CLabeledButton.IconProperty,
			new Binding("Command1Icon"));
		m_btnCommand1.SetBinding(CLabeledButton.CaptionProperty,
			new Binding("Command1Caption"));
		m_btnCommand1.AutomationId = "RootPage_Command1Button";
		m_ctrlBottomBar.Add(m_btnCommand1);

		m_btnCommand3 = new CLabeledButton();
		Grid.SetColumn(m_btnCommand3, 2);
		m_btnCommand3.SetBinding(VisualElement.IsEnabledProperty,
			new Binding("ButtonsEnabled"));
		m_btnCommand3.SetBinding(CLabeledButton.IconProperty,
			new Binding("Command3Icon"));
		m_btnCommand3.SetBinding(CLabeledButton.CaptionProperty,
			new Binding("Command3Caption"));
		m_btnCommand3.AutomationId = "RootPage_Command3Button";
		m_ctrlBottomBar.Add(m_btnCommand3);

		m_ctrlRoot.Add(m_ctrlBottomBar);

		var bottomBarSeparator = new BoxView
		{
			HeightRequest = 1,
			BackgroundColor = Color.FromArgb("#D6D6D6"),
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Start
		};
		Grid.SetRow(bottomBarSeparator, 2);

		m_ctrlRoot.Add(bottomBarSeparator);

		m_ctrlVirtualSpace = new StackLayout();
		Grid.SetRow(m_ctrlVirtualSpace, 2);
		m_ctrlVirtualSpace.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlVirtualSpace.HeightRequest = 50;
		m_ctrlVirtualSpace.IsVisible = false;

		m_ctrlRoot.Add(m_ctrlVirtualSpace);

		//
		// Create the tutorial grid
		// 
		var tutorialShade = new Microsoft.Maui.Controls.Shapes.Rectangle
		{
			BackgroundColor = Microsoft.Maui.Graphics.Colors.Black,
			Opacity = 0.5,
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill,
			Margin = new Thickness(-50)
		};
		Grid.SetRow(tutorialShade, 0);
		Grid.SetRowSpan(tutorialShade, 3);
		tutorialShade.SetBinding(VisualElement.IsVisibleProperty, new Binding("EnableTutorial"));

		m_ctrlRoot.Add(tutorialShade);

		m_ctrlTutorial = new Grid();
		Grid.SetRow(m_ctrlTutorial, 1);
		m_ctrlTutorial.Margin = new Thickness(25);
		m_ctrlTutorial.Padding = new Thickness(0, 5, 0, 5);
		m_ctrlTutorial.RowSpacing = 30;
		m_ctrlTutorial.BackgroundColor = Microsoft.Maui.Graphics.Colors.White;
		m_ctrlTutorial.SetBinding(VisualElement.IsVisibleProperty,
			new Binding("EnableTutorial"));
		m_ctrlTutorial.SetBinding(VisualElement.OpacityProperty,
			new Binding("ShowTutorial", converter: boolConverter, converterParameter: "1.0|0.0"));

		m_ctrlTutorial.RowDefinitions.Add(new RowDefinition { Height = 50 });
		m_ctrlTutorial.RowDefinitions.Add(new RowDefinition { Height = 75 });
		m_ctrlTutorial.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
		m_ctrlTutorial.RowDefinitions.Add(new RowDefinition { Height = 50 });

		var tutorialHeader = new FlexLayout
		{
			Direction = Microsoft.Maui.Layouts.FlexDirection.Column,
			AlignItems = Microsoft.Maui.Layouts.FlexAlignItems.Center,
			JustifyContent = Microsoft.Maui.Layouts.FlexJustify.SpaceBetween,
			Margin = new Thickness(5, 0, 5, 0)
		};
		Grid.SetRow(tutorialHeader, 0);
		FlexLayout.SetBasis(tutorialHeader, new Microsoft.Maui.Layouts.FlexBasis(50, false));

		var headerSpacer = new Label();
		FlexLayout.SetBasis(headerSpacer, new Microsoft.Maui.Layouts.FlexBasis(50, false));
		tutorialHeader.Add(headerSpacer);

		var welcomeTitle = new Label
		{
			HorizontalTextAlignment = TextAlignment.Center,
			VerticalTextAlignment = TextAlignment.Center,
			TextColor = Util.Colors.BaseColor,
			FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
			FontAttributes = FontAttributes.Bold
		};
		FlexLayout.SetGrow(welcomeTitle, 1);
		welcomeTitle.SetValue(Label.TextProperty, Translate("Welcome"));
		welcomeTitle.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
		tutorialHeader.Add(welcomeTitle);

		var closeTutorial = new Label
		{
			HorizontalTextAlignment = TextAlignment.Center,
			VerticalTextAlignment = TextAlignment.Center,
			FontFamily = "MaterialSymbols",
			FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
			TextColor = Microsoft.Maui.Graphics.Colors.DimGray,
			Text = MaterialSymbols.Close
		};
		FlexLayout.SetBasis(closeTutorial, new Microsoft.Maui.Layouts.FlexBasis(50, false));
		closeTutorial.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
		closeTutorial.SetValue(AutomationProperties.NameProperty, Translate("CloseTutorialAccessibilityLabel"));

		var gesture = new TapGestureRecognizer();

		gesture.SetBinding(TapGestureRecognizer.CommandProperty,
			new Binding("CloseTutorialCommand"));

		closeTutorial.GestureRecognizers.Add(gesture);
		closeTutorial.Effects.Add(new ButtonAccessibilityEffect());
		tutorialHeader.Add(closeTutorial);

		m_ctrlTutorial.Add(tutorialHeader);

		Label welcomeTextContainer;

		welcomeTextContainer = new Label
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Start,
			HorizontalTextAlignment = TextAlignment.Center,
			Margin = new Thickness(30, 0, 30, 0)
		};
		welcomeTextContainer.SetValue(Label.TextProperty, Translate("WelcomeText"));
		Grid.SetRow(welcomeTextContainer, 1);
		Grid.SetColumn(welcomeTextContainer, 0);

		m_ctrlTutorial.Add(welcomeTextContainer);

		m_ctrlTutorialCarousel = new Microsoft.Maui.Controls.CarouselView();
		Grid.SetRow(m_ctrlTutorialCarousel, 2);
		Grid.SetColumn(m_ctrlTutorialCarousel, 0);
		m_ctrlTutorialCarousel.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlTutorialCarousel.VerticalOptions = LayoutOptions.Fill;
		m_ctrlTutorialCarousel.IsScrollAnimated = false;
		m_ctrlTutorialCarousel.Loop = false;
		m_ctrlTutorialCarousel.SetBinding(ItemsView.ItemsSourceProperty,
			new Binding("TutorialPages"));
		m_ctrlTutorialCarousel.SetBinding(Microsoft.Maui.Controls.CarouselView.PositionProperty,
			new Binding("TutorialPagePosition"));
		m_ctrlTutorialCarousel.SetValue(AutomationProperties.NameProperty, Translate("PageCarouselAccessibilityLabel"));
		m_ctrlTutorialCarousel.ItemTemplate = new DataTemplate(CreateTutorialPageTemplate);

		m_ctrlTutorial.Add(m_ctrlTutorialCarousel);

		var nextButton = new Button
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
			FontAttributes = FontAttributes.Bold,
			BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent,
			TextColor = Util.Colors.BaseColor
		};
		Grid.SetRow(nextButton, 3);
		nextButton.SetValue(Button.TextProperty, Translate("Continue"));
		nextButton.SetBinding(Button.CommandProperty,
			new Binding("NextTutorialPageCommand"));
		nextButton.SetValue(AutomationProperties.NameProperty, Translate("NextTutorialPageAccessibilityLabel"));

		m_ctrlTutorial.Add(nextButton);

		m_ctrlRoot.Add(m_ctrlTutorial);

		// Alert wrapper 
		var alertShade = new BoxView
		{
			BackgroundColor = Microsoft.Maui.Graphics.Colors.Black,
			Opacity = 0.5,
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill,
			Margin = new Thickness(-50)
		};
		Grid.SetColumn(alertShade, 0);
		Grid.SetRow(alertShade, 0);
		Grid.SetRowSpan(alertShade, 3);
		alertShade.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDisplayAlert"));

		m_ctrlRoot.Add(alertShade);

		//
		// Create an alert modal control
		//
		var alertContainer = new Border
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Center,
			Stroke = Brush.DarkGray,
			BackgroundColor = Microsoft.Maui.Graphics.Colors.White,
			Margin = new Thickness(40, 10, 40, 10),
			Padding = new Thickness(30)
		};
		Grid.SetRow(alertContainer, 1);
		alertContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDisplayAlert"));

		var alertLayout = new VerticalStackLayout
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(0),
			Padding = new Thickness(0)
		};

		var scroller = new ScrollView
		{
			HorizontalOptions = LayoutOptions.Fill,
			VerticalOptions = LayoutOptions.Fill
		};

		var alertTexts = new VerticalStackLayout { Spacing = 20 };

		var alertTitle = new Label
		{
			FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
			FontAttributes = FontAttributes.Bold,
			TextColor = Util.Colors.BaseColor
		};
		alertTitle.SetBinding(Label.TextProperty, new Binding("DisplayAlertTitle"));
		alertTexts.Add(alertTitle);

		var alertMessage = new Label
		{
			FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
		};
		alertMessage.SetBinding(Label.TextProperty, new Binding("DisplayAlertMessage"));
		alertTexts.Add(alertMessage);

		scroller.Content = alertTexts;
		alertLayout.Add(scroller);

		var alertButtons = new VerticalStackLayout
		{
			VerticalOptions = LayoutOptions.End,
			Margin = new Thickness(0, 30, 0, 0),
			Spacing = 10
		};

		for (int buttonNumber = 1; buttonNumber <= 4; buttonNumber++)
		{
			var alertButton = new Button
			{
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
			};
			alertButton.SetBinding(Button.TextProperty,
				new Binding($"DisplayAlertButton{buttonNumber}Caption"));
			alertButton.SetBinding(VisualElement.IsVisibleProperty,
				new Binding($"ShowDisplayAlertButton{buttonNumber}"));
			alertButton.SetBinding(Button.CommandProperty,
				new Binding("DisplayAlertCommandCommand"));
			alertButton.CommandParameter = buttonNumber.ToString();
			alertButtons.Add(alertButton);
		}

		alertLayout.Add(alertButtons);
		alertContainer.Content = alertLayout;

		m_ctrlRoot.Add(alertContainer);

		// Add the launch view screen
		m_ctrlLaunchView = new CLaunchView();
		Grid.SetRow(m_ctrlLaunchView, 0);
		Grid.SetRowSpan(m_ctrlLaunchView, 3);
		m_ctrlLaunchView.SetBinding(VisualElement.IsVisibleProperty,
			new Binding("ShowLaunchScreen"));
		m_ctrlLaunchView.HorizontalOptions = LayoutOptions.Fill;
		m_ctrlLaunchView.VerticalOptions = LayoutOptions.Fill;
		m_ctrlLaunchView.SetBinding(CLaunchView.ShowButtonsProperty,
			new Binding("ShowLaunchScreenButtons"));
		m_ctrlLaunchView.SetBinding(CLaunchView.LoginCommandProperty,
			new Binding("LoginCommand"));
		m_ctrlLaunchView.SetBinding(CLaunchView.SkipCommandProperty,
			new Binding("SkipLaunchScreenCommand"));
		m_ctrlRoot.Add(m_ctrlLaunchView);

		// Wait indicator
		var waitIndicator = new ActivityIndicator
		{
			Style = (Style)Application.Current!.Resources["sytle_activity_indicator"],
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(waitIndicator, 0);
		Grid.SetRowSpan(waitIndicator, 3);
		waitIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Wait"));
		waitIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("Wait"));

		m_ctrlRoot.Add(waitIndicator);

		// Set root element as ContentPage content
		Content = m_ctrlRoot;
	}
}
