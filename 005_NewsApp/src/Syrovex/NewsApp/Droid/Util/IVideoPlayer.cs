/*
 * Android video player contract. It exposes its native View and Duration, loads a VideoSource,
 * pauses and releases, and raises events for playback state, fullscreen and load.
 */
using Android.Views;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;
using System;

namespace Syrovex.NewsApp.Droid.Util
{
    public interface IVideoPlayer
    {
        Android.Views.View View
        {
            get;
        }
        int Duration
        {
            get;
        }

        /// <summary>
        /// The auto-play flag is a nullable bool that defaults to false.
        /// </summary>
        void UpdateVideoSource(VideoSource oSource, bool? bAutoPlay = false);
        void Pause();

        bool SupportsVideoSource(VideoSource oSource);

        void Release();

        event EventHandler<PlaybackState> PlaybackStateChanged;
        event EventHandler FullscreenEntered;
        event EventHandler VideoLoaded;
    }
}
