/*
 * Carries the single navigation option for the watch list screen: whether it reports a view mode.
 */
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

public class CWatchListViewModelData : IViewModelBaseData
{
    public bool SupportsViewMode { get; set; } = true;
        
    public CWatchListViewModelData(bool bSupportsViewMode)
    {
        SupportsViewMode = bSupportsViewMode;
    }
}
