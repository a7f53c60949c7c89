/*
 * Code-behind for a Xamarin.Forms page built wholly from its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class puzzlePage : ContentPage
    {
        public puzzlePage()
        {
            // Loads the compiled XAML layout into this page.
            InitializeComponent();
        }
    }
}
