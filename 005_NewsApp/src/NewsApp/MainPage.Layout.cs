// The Chromecast handlers at the end need the Android head's Cast API (Android.Gms.Cast,
// NewsApp.Droid.CastClass), which this shared assembly cannot reference: they build only with
// CHROMECAST defined, and MainPage.xaml.cs holds the handlers of the same names.
#if CHROMECAST
using Android.Gms.Cast;
using Android.Gms.Cast.Framework;
using Android.Gms.Cast.Framework.Media;
using NewsApp.Droid;
#endif
using Lottie.Forms;
using PanCardView;
using System;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Cards view whose items are picked per item by the template selector.
        /// </summary>
        private CardsView castList;
        private AnimationView AnimationView1;
        private Image playButton;
        private ImageButton TVIcon;
        private ActivityIndicator pbar1;
        private System.Threading.CancellationTokenSource cts;

        public MainPage()
        {
            InitializeComponent();
            // Xamarin.Forms 5 has no application-wide background colour; the page takes it.
            BackgroundColor = Color.White;
        }

        /// <summary>
        /// Builds the page in code: cards first, then overlays added later to the grid draw on top
        /// of them.
        /// </summary>
        private void InitializeComponent()
        {
            var personTemplate = new DataTemplate(LoadPersonTemplate);
            var counterTemplate = new DataTemplate(CreateAdvertisementView);
            var resources = new ResourceDictionary();
            resources.Add("personTemplate", personTemplate);
            resources.Add("counterTemplate", counterTemplate);
            var personDataTemplateSelector = new NewsTemplate
            {
                CounterTemplate = counterTemplate,
                PersonTemplate = personTemplate
            };
            resources.Add("personDataTemplateSelector", personDataTemplateSelector);

            NavigationPage.SetHasNavigationBar(this, false);
            Resources = resources;

            var grid = new Grid
            {
                BackgroundColor = Color.White
            };

            castList = new CardsView
            {
                ItemTemplate = personDataTemplateSelector
            };
            grid.Children.Add(castList);

            AnimationView1 = new AnimationView
            {
                IsVisible = false,
                Animation = "speak4.json",
                AutoPlay = false,
                Loop = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            grid.Children.Add(AnimationView1);

            var iconBar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 10, 10, 0)
            };

            playButton = new Image
            {
                IsVisible = false,
                Source = "bn1.png",
                HeightRequest = 25,
                WidthRequest = 25,
                Aspect = Aspect.AspectFit
            };
            var playTap = new TapGestureRecognizer();
            playTap.Tapped += playTapped;
            playButton.GestureRecognizers.Add(playTap);
            iconBar.Children.Add(playButton);

            var classicImage = new Image
            {
                Source = "rec1.png",
                HeightRequest = 25,
                WidthRequest = 25,
                Aspect = Aspect.AspectFit
            };
            var classicTap = new TapGestureRecognizer();
            classicTap.Tapped += ClassicTapped;
            classicImage.GestureRecognizers.Add(classicTap);
            iconBar.Children.Add(classicImage);

            var shareImage = new Image
            {
                Source = "sh1.png",
                HeightRequest = 25,
                WidthRequest = 25,
                Aspect = Aspect.AspectFit
            };
            var shareTap = new TapGestureRecognizer();
            shareTap.Tapped += shareTapped;
            shareImage.GestureRecognizers.Add(shareTap);
            iconBar.Children.Add(shareImage);

            var settingsImage = new Image
            {
                Source = "se.png",
                HeightRequest = 25,
                WidthRequest = 25,
                Aspect = Aspect.AspectFit
            };
            var settingsTap = new TapGestureRecognizer();
            settingsTap.Tapped += settingsTapped;
            settingsImage.GestureRecognizers.Add(settingsTap);
            iconBar.Children.Add(settingsImage);

            grid.Children.Add(iconBar);

            TVIcon = new ImageButton
            {
                Padding = new Thickness(10),
                Source = "tv.png",
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 10, 10)
            };
            TVIcon.Clicked += TV_Clicked;
            TVIcon.Style = (Style)Application.Current.Resources["ButtonStyle"];
            grid.Children.Add(TVIcon);

            pbar1 = new ActivityIndicator
            {
                IsVisible = false,
                Color = Color.Black,
                IsRunning = false,
                HeightRequest = 80,
                WidthRequest = 80,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            grid.Children.Add(pbar1);

            Content = grid;
        }

#if CHROMECAST
        private void playTapped(object sender, EventArgs e)
        {
            MediaControlChannel mPlayer = CastClass.CastContext.SessionManager.CurrentCastSession.RemoteMediaClient;
            // The state is read once before either branch, so a tap that pauses cannot fall
            // through and resume in the same call; any state other than playing or paused does
            // nothing.
            int st = mPlayer.GetMediaStatus().PlayerState;
            if (st == MediaStatus.PlayerStatePlaying)
            {
                mPlayer.Pause();
            }
            if (st == MediaStatus.PlayerStatePaused)
                mPlayer.Play();
        }
        private void ClassicTapped(object sender, EventArgs e)
        {

        }
        private void shareTapped(object sender, EventArgs e)
        {
            // Stops the cast media rather than sharing anything.
            CastClass.CastContext.SessionManager.CurrentCastSession?.RemoteMediaClient?.Stop();
        }
        private void settingsTapped(object sender, EventArgs e)
        {

        }
#endif
    }
}
