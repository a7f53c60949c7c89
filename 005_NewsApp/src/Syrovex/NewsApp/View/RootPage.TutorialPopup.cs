/*
 * Shows a one-time tutorial for the root page: a stored preference flag decides whether it runs,
 * and the flag is saved before anything is built. Each tutorial page from Data becomes a view
 * holding an image and a caption. The views are loaded into a non-looping carousel, with a skip
 * button laid over it, all inside a popup page on the app's first window. Skipping navigates back
 * with a Tutorial query value.
 */
using CarouselView.Maui;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Classes;
using Syrovex.NewsApp.Universal;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Android.Content.ClipData;
using Font = Microsoft.Maui.Font;

namespace Syrovex.NewsApp.View;

public partial class CRootPage : CBasePage<CRootViewModel>
{
    public CRootPage(CRootViewModel _ViewModel)
        : base(_ViewModel)
    {
        InitializeComponent();
    }
    /// <summary>
    /// Click is nullable, so a menu item may carry no action.
    /// </summary>
    public class CMenuItem
    {
        public string Icon {  get; set; }
        public string Text { get; set; }

        public Action? Click {  get; set; }
    }

    private async Task ShowTutorialIfNeed()
    {
        var Pref = CPref.Load<CRootPage>();

        // The flag is set and saved before the popup is built, so if a later step throws, the
        // tutorial is still not offered again.
        if (Pref.Tutorial) { return; } 
        Pref.Tutorial = true;
        Pref.Save();

        CarouselViewControl CarouselView = new CarouselViewControl();
        CarouselView.Loop = false;
        CarouselView.BackgroundColor = Colors.White;

        // Both texts are awaited; the button uses the first only when Data.Locale is exactly "ru",
        // and the second for any other locale.
        string RU =await CHelper.Translate("Пропустить");
        string EN =await CHelper.Translate("Skip");

        // The skip button is laid over the carousel, so it stays visible on every tutorial page.
        var SkipButton = new Button()
        {
            Text = Data.Locale == "ru"?RU:EN,
            BackgroundColor = Colors.LightGray,
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.Center, 
            VerticalOptions = LayoutOptions.End,
            Command = new Command(async () =>
            {
                // The presentation mode is set on this page before navigating up one level with
                // Tutorial=1 in the query.
                Shell.SetPresentationMode(this, PresentationMode.ModalNotAnimated);
                await Shell.Current.GoToAsync($"..?Tutorial=1");
            })
        };
        var CarouselSource = Data.GetTutorialPages().Select(a =>
        {
            var View = new ContentView();

            // The image and label share the grid's single cell, so the caption sits over the
            // image, lifted 100 units from the bottom.
            var MainGrid = new Grid();

            var ImageView = new Microsoft.Maui.Controls.Image()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Source = a.Image,
                Aspect = Aspect.AspectFit
            };

            MainGrid.Add(ImageView);

            var LabelView = new Label()
            {
                Margin = new Thickness(10,0,10,100),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                Text = a.Description,
                TextColor =Colors.Black,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize=Core.FrameElement.CalcNumber(6)
            };
            MainGrid.Add(LabelView);

            View.Content = MainGrid;


            return View; ;
        }).ToList();

        CarouselView.ItemsSource = CarouselSource;

        var OverlayPage = new ContentPage()
        {
            BackgroundColor = Color.FromRgba(0, 0, 0, 200),
            Content = new Grid { CarouselView, SkipButton }
        };
        Application.Current.Windows[0].Navigation.ShowPopup(OverlayPage);
    }

    public IReadOnlyList<Microsoft.Maui.Controls.View> Middle { get; set; }
    public IReadOnlyList<Microsoft.Maui.Controls.View> Bottom { get; set; }


}
