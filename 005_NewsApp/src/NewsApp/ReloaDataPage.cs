/*
 * Full-screen waiting page: a running spinner and two centered lines of text on a white
 * background.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class ReloaDataPage : ContentPage
    {
        public ReloaDataPage()
        {
            var indicator = new ActivityIndicator
            {
                IsRunning = true
            };

            var label = new Label
            {
                Text = "Please wait...",
                XAlign = TextAlignment.Center,
                TextColor = Color.Black
            };

            var labelUpdate = new Label
            {
                Text = "Updating data",
                FontSize = 12,
                XAlign = TextAlignment.Center,
                TextColor = Color.Black
            };


            // The stack is centered on both axes, so the spinner and labels sit in the middle of
            // the screen.
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Children = { indicator, label, labelUpdate }
            };
                
            // The grid fills the page so the white background covers it all, behind the centered
            // stack.
            Content = new Grid
            { 
                BackgroundColor = Color.White,
                Children ={ 
                    layout
                }
            };


        }
    }
}
