using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The article of an ArticleInformationAsyncViewModel; the platform renderer (ArticleRendererBase) draws it.
    /// </summary>
    public class ArticleView : ContentView
    {
    }
}
