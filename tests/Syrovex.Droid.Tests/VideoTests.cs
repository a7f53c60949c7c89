/*
 * Drives CVideoViewRenderer with a CVideoView on the host's main loop. Once the view reports
 * Playing, a click on the fullscreen button opens FullScreenVideoViewActivity and the player
 * leaves the in-view PlayerView for the fullscreen one. Clicking the fullscreen icon there closes
 * that activity and hands the player back. The test checks after each move that only one of the
 * two PlayerViews holds a player.
 */
using System;
using System.Linq;
using Android.App;
using Com.Google.Android.Exoplayer2.UI;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid;
using Syrovex.NewsApp.Platforms.Android.Controls;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class VideoTests
    {
        /// <summary>
        /// CVideoView's renderer plays the source through the bound ExoPlayer service and reports its state; the fullscreen
        /// button moves the player to the fullscreen activity, and leaving it gives the player back to the view.
        /// </summary>
        [Fact]
        public void VideoPlaysInTheViewAndMovesToFullscreenAndBack()
        {
            DroidHost.Start();
            CVideoView oVideoView = new CVideoView { Source = new UriVideoSource { Uri = "http://127.0.0.1/clip.mp4" }, AutoPlay = true };
            CVideoViewRenderer oRenderer = new CVideoViewRenderer(Application.Context);

            // Attaching the element makes the renderer build its PlayerView; with AutoPlay set,
            // the wait below runs until the state reaches Playing.
            oRenderer.SetElement(oVideoView);

            Assert.True(DroidHost.RunUntil(() => oVideoView.State == PlaybackState.Playing));
            PlayerView oPlayerView = Assert.IsType<PlayerView>(oRenderer.Control);
            Assert.NotNull(oPlayerView.Player);

            oPlayerView.FindViewById(Syrovex.NewsApp.Resource.Id.video_fullscreen_button).PerformClick();

            // The wait covers three things together: the fullscreen activity is last, it has
            // focus, and the in-view player is cleared. Only then do the checks below see a
            // finished handover.
            Assert.True(DroidHost.RunUntil(() => ActivityHost.Activities.LastOrDefault() is FullScreenVideoViewActivity oTop && oTop.HasWindowFocus && oPlayerView.Player == null));
            FullScreenVideoViewActivity oFullscreen = (FullScreenVideoViewActivity)ActivityHost.Activities.Last();
            PlayerView oFullscreenView = oFullscreen.FindViewById<PlayerView>(Syrovex.NewsApp.Resource.Id.ePlayerView);
            Assert.NotNull(oFullscreenView.Player);
            Assert.Null(oPlayerView.Player);

            oFullscreenView.FindViewById(Syrovex.NewsApp.Resource.Id.exo_fullscreen_icon).PerformClick();

            Assert.True(DroidHost.RunUntil(() => !ActivityHost.Activities.Contains(oFullscreen)));
            Assert.NotNull(oPlayerView.Player);
            Assert.Null(oFullscreenView.Player);
            Assert.Equal(PlaybackState.Playing, oVideoView.State);
        }
    }
}
