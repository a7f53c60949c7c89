/*
 * An ActivityIndicator subclass whose settings come from its compiled XAML markup.
 */
using System.Runtime.CompilerServices;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace Syrovex.NewsApp.Controls
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class CRelLayoutActivityIndicator : ActivityIndicator
    {
        public CRelLayoutActivityIndicator ()
        {
            // Applies the XAML markup's settings to this instance when it is constructed.
            InitializeComponent ();
        }
    }


}
