/*
 * States that a video player reports through its PlaybackStateChanged event.
 */
namespace Syrovex.NewsApp.Controls
{
    public enum PlaybackState
    {
        NotReady,
        Idle,
        Buffering,
        Playing,
        Paused,
        Stopped,
        Error
    }
}
