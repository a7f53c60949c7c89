/*
 * Builds one ordered list from the navigation data (the given video first, then the further
 * videos) and keeps exactly one of them as the current video. The rest are offered below it.
 * ShowVideo is the single path that changes the selection, both at Initialize and when a video is
 * tapped. The property setters also raise the availability flags that depend on them. Offline
 * state is read once at Initialize and then follows connectivity messages.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The video player screen: the current video with heading, duration and description, and the
/// further videos; tapping one of those plays it instead.
/// </summary>
public class CVideoViewModel : CMvvmBaseViewModel<CVideoViewModelData>
{
    private CVideo m_oCurrentVideo;
    private List<CVideo> m_oAllVideos = new();
    private List<CVideo> m_oMoreVideos = new();
    private bool m_bIsOffline;

    public CVideoViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    public CVideo CurrentVideo
    {
        get => m_oCurrentVideo;
        private set
        {
            // VideoDurationAvailable depends on the current video, so it is re-announced whenever
            // SetProperty reports a change.
            if (SetProperty(ref m_oCurrentVideo, value))
                NotifyPropertyChanged(nameof(VideoDurationAvailable));
        }
    }

    public List<CVideo> MoreVideos
    {
        get => m_oMoreVideos;
        private set
        {
            // Keeps MoreVideosAvailable in step with the list it counts.
            if (SetProperty(ref m_oMoreVideos, value))
                NotifyPropertyChanged(nameof(MoreVideosAvailable));
        }
    }

    public bool MoreVideosAvailable => MoreVideos.Count > 0;

    /// <summary>
    /// Without a known duration the player's own duration is shown.
    /// </summary>
    public bool VideoDurationAvailable => CurrentVideo != null && CurrentVideo.Duration > 0;

    public bool IsOffline
    {
        get => m_bIsOffline;
        private set => SetProperty(ref m_bIsOffline, value);
    }

    /// <summary>
    /// Parameters that are not a CVideo, including null, are ignored.
    /// </summary>
    public ICommand VideoTappedCommand => new Command(oParam =>
    {
        if (oParam is CVideo oVideo)
            ShowVideo(oVideo);
    });

    public override void Initialize(CVideoViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        m_oAllVideos = new List<CVideo>();
        if (oViewModelData?.Video != null)
            m_oAllVideos.Add(oViewModelData.Video);
        // Drops nulls and entries equal (by ==) to the main video, so it appears only once.
        // Example: Video A with MoreVideos [B, null, A, C] gives [A, B, C]. With null data the
        // empty fallback means the lambda never runs.
        m_oAllVideos.AddRange((oViewModelData?.MoreVideos ?? new List<CVideo>()).Where(oVideo => oVideo != null && oVideo != oViewModelData.Video));
        IsOffline = !CNewsTool.IsOnline();
        // On an empty list FirstOrDefault is null, so CurrentVideo is null, MoreVideos is empty
        // and both availability flags are false.
        ShowVideo(m_oAllVideos.FirstOrDefault());
    }

    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CNetworkConnectivityChangedMessage>(oMsg => IsOffline = !oMsg.IsOnline);
    }

    private void ShowVideo(CVideo oVideo)
    {
        CurrentVideo = oVideo;
        // Keeps the list order and leaves out only the shown video. Example: tapping B in [A, B,
        // C] shows B with [A, C] below.
        MoreVideos = m_oAllVideos.Where(oItem => oItem != oVideo).ToList();
    }

    /// <summary>
    /// The screen holds nothing to save, so there is never a modified state.
    /// </summary>
    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
