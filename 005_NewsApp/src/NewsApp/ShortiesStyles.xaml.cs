using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The Shorties styles; a host that shows the Shorties pages adds them to the application's
    /// resources.
    /// </summary>
    public partial class ShortiesStyles : ResourceDictionary
    {
        public ShortiesStyles()
        {
            InitializeComponent();
        }
    }
}
