/*
 * Subclasses the Xamarin.Forms WebView, adding no members or behavior of its own.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class CustomWebView : WebView
    {
        /// <summary>
        /// Only forwards to the base constructor.
        /// </summary>
        public CustomWebView() : base()
        { }
    }
}
