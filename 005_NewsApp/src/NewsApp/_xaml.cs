/*
 * Builds the page in code: a header row with a back button, title and share button, and a
 * scrolling body that overlays a large label and a hidden activity indicator. It also translates
 * English text into the language named by App.lan, with an async wrapper that runs the translation
 * off the caller's thread.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NewsApp
{
	public partial class hackPage : ContentPage
	{
		private Grid mainGrid;
		private ImageButton BackButton;
		private Label MainTitle;
		private ImageButton ShareIcon;
		private Label txt1;
		private ActivityIndicator pbar1;

		public string translateText(string text)
		{
			Translate.Language fromLanguage = Translate.Language.English;
			Translate.Language toLanguage = Translate.Language.English;
			// Codes other than the nine listed leave toLanguage as English, so such text is translated
			// English to English.
			switch (App.lan)
			{
				case "hi":
					toLanguage = Translate.Language.Hindi;
					break;
				case "gu":
					toLanguage = Translate.Language.Gujarati;
					break;
				case "ta":
					toLanguage = Translate.Language.Tamil;
					break;
				case "te":
					toLanguage = Translate.Language.Telugu;
					break;
				case "ka":
					toLanguage = Translate.Language.Kannada;
					break;
				case "ma":
					toLanguage = Translate.Language.Malayalam;
					break;
				case "mt":
					toLanguage = Translate.Language.Marathi;
					break;
				case "od":
					toLanguage = Translate.Language.Odia;
					break;
				case "ba":
					toLanguage = Translate.Language.Bangla;
					break;
			}
			Translate translator = new Translate(fromLanguage, toLanguage);
			string result = translator.Text(text);
			return result;
		}
		public async Task<string> translateAsync(string text)
		{
			// Task.Run moves the blocking translator call onto the thread pool, so awaiting it
			// from UI code keeps the page responsive.
			var s = await Task.Run(() => translateText(text));
			return s;
		}

		/// <summary>
		/// Row 0 is 0.15 star and row 1 defaults to 1 star, so the header gets about 0.15 / 1.15,
		/// roughly 13% of the height.
		/// </summary>
		private void InitializeComponent()
		{
			NavigationPage.SetHasNavigationBar(this, false);

			string titleFont = Device.RuntimePlatform == Device.Android ? "Caviar_Dreams_Bold.ttf#Caviar Dreams" : null;

			mainGrid = new Grid();
			mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.15, GridUnitType.Star) });
			mainGrid.RowDefinitions.Add(new RowDefinition());

			var headerStack = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(10, 0, 0, 0)
			};

			BackButton = new ImageButton
			{
				Padding = new Thickness(10),
				HeightRequest = 48,
				WidthRequest = 48,
				BackgroundColor = Color.Transparent,
				Source = "bac.png"
			};
			BackButton.Clicked += Back_Clicked;
			headerStack.Children.Add(BackButton);

			MainTitle = new Label
			{
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.Center,
				FontAttributes = FontAttributes.Bold,
				FontSize = 20,
				FontFamily = titleFont
			};
			headerStack.Children.Add(MainTitle);

			mainGrid.Children.Add(headerStack);

			ShareIcon = new ImageButton
			{
				Padding = new Thickness(10),
				Source = "jk12.png",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.End,
				Margin = new Thickness(0, 0, 20, 0),
				Style = (Style)Application.Current.Resources["ButtonStyle"]
			};
			ShareIcon.Clicked += BasketIcon_Clicked;
			mainGrid.Children.Add(ShareIcon);

			var scroll = new ScrollView();
			Grid.SetRow(scroll, 1);

			var contentGrid = new Grid();

			txt1 = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				TextColor = Color.White,
				Margin = new Thickness(20, 0, 20, 0),
				HorizontalOptions = LayoutOptions.Center,
				FontAttributes = FontAttributes.Bold,
				FontSize = 42,
				FontFamily = titleFont
			};
			contentGrid.Children.Add(txt1);

			pbar1 = new ActivityIndicator
			{
				IsVisible = false,
				IsRunning = false,
				HeightRequest = 80,
				WidthRequest = 80,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Color = Color.Black
			};
			contentGrid.Children.Add(pbar1);

			scroll.Content = contentGrid;
			mainGrid.Children.Add(scroll);

			Content = mainGrid;
		}
	}
}
