using System.Collections.Generic;
using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The video to play and the further videos offered below it.
/// </summary>
public class CVideoViewModelData : IViewModelBaseData
{
    public CVideo Video { get; }
    public List<CVideo> MoreVideos { get; }

    public CVideoViewModelData(CVideo oVideo, List<CVideo> oMoreVideos = null)
    {
        Video = oVideo;
        MoreVideos = oMoreVideos ?? new List<CVideo>();
    }
}
