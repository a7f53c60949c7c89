/*
 * Navigation data for the web browser page: the address or file path, whether the toolbar is
 * visible, and whether the address names local content.
 */
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

public class CWebBrowserViewModelData : IViewModelBaseData
{
    public string Url { get; private set; } = string.Empty;
    public bool ShowNavigationToolbar { get; private set; } = true;
    public bool LocalContent { get; set; }

    public CWebBrowserViewModelData(string strUrl, bool bShowNavigationToolbar)
    {
        Url = strUrl;
        ShowNavigationToolbar = bShowNavigationToolbar;
    }
}
