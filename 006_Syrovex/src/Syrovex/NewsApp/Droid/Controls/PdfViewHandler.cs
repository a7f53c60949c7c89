using Android.Content;
using Syrovex.NewsApp.Droid.Controls;

namespace Syrovex.NewsApp.Platforms.Android.Controls
{
    /// <summary>
    /// Draws PdfView through the PDF viewer (PdfViewRenderer).
    /// </summary>
    public class PdfViewHandler : PdfViewRenderer
    {
        public PdfViewHandler(Context oContext) : base(oContext)
        {
        }
    }
}
