/*
 * Builds the comment form in code and binds each control by property name to whatever
 * BindingContext the page is given, since the page sets none itself.
 */
using NewsApp.Navigation;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The form bound to AddCommentViewModel: e-mail, name and text, with done and cancel.
    /// </summary>
    public class AddCommentPage : ContentPage, ISupportedOrientation
    {
        /// <summary>
        /// Tells ISupportedOrientation users that this page does not support landscape.
        /// </summary>
        public bool IsSupportLandscape => false;

        public AddCommentPage()
        {
            // Binding paths are plain strings, so if the context has no property of that name, the
            // control simply stays unbound and no error is raised.
            var email = new Entry { Placeholder = "E-Mail", Keyboard = Keyboard.Email };
            email.SetBinding(Entry.TextProperty, "Email");
            var name = new Entry { Placeholder = "Name" };
            name.SetBinding(Entry.TextProperty, "Name");
            var text = new Editor { HeightRequest = 150 };
            text.SetBinding(Editor.TextProperty, "Text");
            var done = new Button { Text = "OK" };
            done.SetBinding(Button.CommandProperty, "DoneCommand");
            var cancel = new Button { Text = "Abbrechen" };
            cancel.SetBinding(Button.CommandProperty, "CancelCommand");
            var progress = new ActivityIndicator();
            progress.SetBinding(ActivityIndicator.IsRunningProperty, "IsInProgress");
            // Cancel sits to the left of OK in the row, and the activity indicator sits below
            // everything else.
            Content = new StackLayout
            {
                Padding = 10,
                Children = { email, name, text, new StackLayout { Orientation = StackOrientation.Horizontal, Children = { cancel, done } }, progress }
            };
        }
    }
}
