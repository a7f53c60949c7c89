/*
 * Wraps one ExoPlayer per renderer and shows its view as the native control. The element's Source
 * and AutoPlay flow into the player. Playback state and the loaded duration flow back into the
 * element through two events. Dispose detaches those events and releases the player.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Droid.Util;

namespace Syrovex.NewsApp.Platforms.Android.Controls
{
    /// <summary>
    /// Plays CVideoView's source in the ExoPlayer view and reports the playback state and the duration back to the element.
    /// </summary>
    public class CVideoViewRenderer : ViewRenderer<CVideoView, global::Android.Views.View>
    {
        private IVideoPlayer m_oVideoPlayer;

        public CVideoViewRenderer(Context oContext) : base(oContext)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CVideoView> oEventArgs)
        {
            base.OnElementChanged(oEventArgs);

            // The player is created only for the first element. Later element changes reuse it and
            // only reload the source.
            if (m_oVideoPlayer == null && oEventArgs.NewElement != null)
            {
                m_oVideoPlayer = new ExoPlayer(Context);
                m_oVideoPlayer.PlaybackStateChanged += OnPlaybackStateChanged;
                m_oVideoPlayer.VideoLoaded += OnVideoLoaded;
                // The player's own view becomes the native control, so the element displays
                // whatever the player renders.
                SetNativeControl(m_oVideoPlayer.View);
            }

            // Runs for every new element, including one that replaces an earlier element on the
            // same player.
            if (oEventArgs.NewElement != null)
            {
                UpdateSource();
            }
        }

        protected override void OnElementPropertyChanged(object oSender, PropertyChangedEventArgs oEA)
        {
            base.OnElementPropertyChanged(oSender, oEA);

            if (oEA.PropertyName == CVideoView.SourceProperty.PropertyName)
            {
                UpdateSource();
            }
        }

        private void UpdateSource()
        {
            VideoSource oSource = Element?.Source;
            // Without a player or a source, or with a source the player reports as unsupported,
            // nothing is sent to the player.
            if (m_oVideoPlayer != null && oSource != null && m_oVideoPlayer.SupportsVideoSource(oSource))
            {
                // AutoPlay is read when the source is applied, so a later change to AutoPlay alone
                // does not start or stop playback.
                m_oVideoPlayer.UpdateVideoSource(oSource, Element.AutoPlay);
            }
        }

        private void OnPlaybackStateChanged(object oSender, PlaybackState eState)
        {
            if (Element != null)
            {
                // Events arriving after the element is gone are dropped.
                Element.State = eState;
            }
        }

        private void OnVideoLoaded(object oSender, EventArgs oEA)
        {
            if (Element != null && m_oVideoPlayer != null)
            {
                // Duration is only known once the video has loaded, so the element gets it here
                // rather than when the source is set.
                Element.Duration = m_oVideoPlayer.Duration;
            }
        }

        protected override void Dispose(bool bDisposing)
        {
            // Handlers are removed before Release so no event reaches the renderer afterwards.
            // Clearing the field makes UpdateSource and OnVideoLoaded skip the player.
            if (bDisposing && m_oVideoPlayer != null)
            {
                m_oVideoPlayer.PlaybackStateChanged -= OnPlaybackStateChanged;
                m_oVideoPlayer.VideoLoaded -= OnVideoLoaded;
                m_oVideoPlayer.Release();
                m_oVideoPlayer = null;
            }
            base.Dispose(bDisposing);
        }
    }
}
