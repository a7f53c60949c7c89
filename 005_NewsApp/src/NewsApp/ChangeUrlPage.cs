/*
 * Builds the view for ChangeUrlViewModel in code, with string bindings only, so it needs that view
 * model set as BindingContext. The entry, OK button and return key all lead to CompletedCommand,
 * and the QR button leads to ScanCommand. A spinner and a red label show IsLoading and Error.
 */
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The page bound to ChangeUrlViewModel: the blog address typed or scanned from a QR code, the
    /// check's progress and error, and cancel when an address exists to return to.
    /// </summary>
    public class ChangeUrlPage : ContentPage
    {
        public ChangeUrlPage()
        {
            Title = "Blog";
            // The Url input type and Done return key are CustomEntry properties for the renderer.
            // Keyboard.Url is the Forms keyboard.
            var url = new CustomEntry
            {
                Placeholder = "http://",
                Keyboard = Keyboard.Url,
                InputType = CustomEntryInputType.Url,
                ReturnButtonType = CustomEntryReturnButtonType.Done,
            };
            url.SetBinding(Entry.TextProperty, "Url");
            // The return key is bound twice, to CustomEntry's own completed command and to Entry's
            // ReturnCommand, and both point to CompletedCommand.
            url.SetBinding(CustomEntry.CompletedCommandProperty, "CompletedCommand");
            url.SetBinding(Entry.ReturnCommandProperty, "CompletedCommand");

            var ok = new Button { Text = "OK" };
            ok.SetBinding(Button.CommandProperty, "CompletedCommand");
            var scan = new Button { Text = "QR-Code" };
            scan.SetBinding(Button.CommandProperty, "ScanCommand");
            var cancel = new Button { Text = "Abbrechen" };
            cancel.SetBinding(Button.CommandProperty, "CancelCommand");
            // Cancel is only shown while the view model's CanCancel is true.
            cancel.SetBinding(IsVisibleProperty, "CanCancel");

            var progress = new ActivityIndicator();
            progress.SetBinding(ActivityIndicator.IsRunningProperty, "IsLoading");
            var error = new Label { TextColor = Color.Red };
            error.SetBinding(Label.TextProperty, "Error");

            // The content is centred vertically: the caption, the address, the row of buttons,
            // then the progress and the error below them.
            Content = new StackLayout
            {
                Padding = 20,
                VerticalOptions = LayoutOptions.Center,
                Children =
                {
                    new Label { Text = "Adresse des Blogs" },
                    url,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { cancel, scan, ok } },
                    progress,
                    error,
                }
            };
        }
    }
}
