/*
 * Navigation data naming which live news section the web view opens; SetWebView can change it
 * later.
 */
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

public class CWebLiveNewsViewModelData : IViewModelBaseData
{
    public LiveNewsWebView WebView { get; set; } = LiveNewsWebView.Undefined;

    public CWebLiveNewsViewModelData(LiveNewsWebView eWebView)
    {
        WebView = eWebView;
    }
}
