/*
 * Backs a web browser page. Initialize turns the navigation data into either an inline HTML source
 * read from a local file or a URL source, and copies the toolbar flag. When the page disappears,
 * any timing measurement attached from outside is logged and then reset.
 */
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

public class CWebBrowserViewModel : CMvvmBaseViewModel<CWebBrowserViewModelData>
{
    public CWebViewTimeMeasurement? WebViewTimeMeasurement { get; set; }

    public WebViewSource Source { get; set; } = (WebViewSource) string.Empty;
    public bool ShowNavigationToolbar { get; private set; } = true;

    public CWebBrowserViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }

    public override void Initialize(CWebBrowserViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        
        // When LocalContent is set, Url is treated as a file path and the file's text becomes the
        // page HTML. Otherwise the string is converted directly into a URL source.
        if(oViewModelData.LocalContent)
        {
            string strHtml = CFileTool.ReadAllText(oViewModelData.Url);
            Source = new HtmlWebViewSource { Html = strHtml };            
        }
        else
            Source = (WebViewSource) oViewModelData.Url;        
        
        ShowNavigationToolbar = oViewModelData.ShowNavigationToolbar;
    }

    public override void OnDisappearing()
    {
        if(WebViewTimeMeasurement != null)
        {
            CNewsTool.WriteLine(WebViewTimeMeasurement?.ToString() ?? "", true, nameof(OnDisappearing));
            WebViewTimeMeasurement?.Reset();
        }         
        base.OnDisappearing();
    }
}
