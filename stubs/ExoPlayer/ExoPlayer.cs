// Stand-in for the ExoPlayer 2.x binding: SimpleExoPlayer keeps the prepared source and play state and tells its listeners; nothing is decoded or shown.
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;

namespace Com.Google.Android.Exoplayer2
{
    public interface IPlayer { }

    public static class Player
    {
        public const int StateIdle = 1;
        public const int StateBuffering = 2;
        public const int StateReady = 3;
        public const int StateEnded = 4;
    }

    public interface IPlayerEventListener
    {
        void OnLoadingChanged(bool p0);
        void OnPlaybackParametersChanged(PlaybackParameters p0);
        void OnPlayerError(ExoPlaybackException p0);
        void OnPlayerStateChanged(bool p0, int p1);
        void OnPositionDiscontinuity(int p0);
        void OnRepeatModeChanged(int p0);
        void OnSeekProcessed();
        void OnShuffleModeEnabledChanged(bool p0);
        void OnTimelineChanged(Timeline p0, Java.Lang.Object p1, int p2);
        void OnTracksChanged(TrackGroupArray p0, TrackSelectionArray p1);
    }

    public class ExoPlaybackException : Java.Lang.Exception
    {
        public ExoPlaybackException(string message) : base(message) { }
    }

    public class PlaybackParameters : Java.Lang.Object { }

    public class Timeline : Java.Lang.Object { }

    /// <summary>
    /// Prepare loads the source (buffering, then ready); PlayWhenReady reports the ready state again.
    /// The duration is unknown (0) as nothing is decoded.
    /// </summary>
    public class SimpleExoPlayer : Java.Lang.Object, IPlayer
    {
        readonly List<IPlayerEventListener> m_oListeners = new List<IPlayerEventListener>();
        bool m_bPlayWhenReady;
        int m_nState = Player.StateIdle;

        public IMediaSource Source { get; private set; }
        public ExoPlaybackException PlaybackError { get; private set; }
        /// <summary>
        /// Stays 0 here, while ExoPlayer gives C.TIME_UNSET as long as the duration is unknown.
        /// </summary>
        public long Duration { get; private set; }

        public bool PlayWhenReady
        {
            get => m_bPlayWhenReady;
            set
            {
                m_bPlayWhenReady = value;
                if (m_nState == Player.StateReady)
                    Notify(l => l.OnPlayerStateChanged(value, m_nState));
            }
        }

        public void AddListener(IPlayerEventListener listener) => m_oListeners.Add(listener);
        public void RemoveListener(IPlayerEventListener listener) => m_oListeners.Remove(listener);

        /// <summary>
        /// Runs synchronously: listeners hear buffering, loading on and off, then ready before
        /// Prepare returns, where ExoPlayer reports these later from its own thread and only once
        /// the source has loaded.
        /// </summary>
        public void Prepare(IMediaSource source)
        {
            Source = source;
            PlaybackError = null;
            SetState(Player.StateBuffering);
            Notify(l => l.OnLoadingChanged(true));
            Notify(l => l.OnLoadingChanged(false));
            SetState(Player.StateReady);
        }

        public void Release()
        {
            Source = null;
            SetState(Player.StateIdle);
        }

        void SetState(int nState)
        {
            m_nState = nState;
            Notify(l => l.OnPlayerStateChanged(m_bPlayWhenReady, nState));
        }

        void Notify(Action<IPlayerEventListener> action)
        {
            foreach (IPlayerEventListener l in m_oListeners.ToArray())
                action(l);
        }
    }

    public static class ExoPlayerFactory
    {
        /// <summary>
        /// Ignores the context and the track selector, which the library's factory uses to build
        /// the player.
        /// </summary>
        public static SimpleExoPlayer NewSimpleInstance(Context context, DefaultTrackSelector trackSelector) => new SimpleExoPlayer();
    }
}

namespace Com.Google.Android.Exoplayer2.Source
{
    public interface IMediaSource { }

    public class TrackGroupArray : Java.Lang.Object { }

    public class ExtractorMediaSource : Java.Lang.Object, IMediaSource
    {
        public ExtractorMediaSource(global::Android.Net.Uri uri) { Uri = uri; }
        public global::Android.Net.Uri Uri { get; }

        public class Factory : Java.Lang.Object
        {
            /// <summary>
            /// The data source factory is ignored; the library's source reads the media through it.
            /// </summary>
            public Factory(Upstream.IDataSourceFactory dataSourceFactory) { }
            public ExtractorMediaSource CreateMediaSource(global::Android.Net.Uri uri) => new ExtractorMediaSource(uri);
        }
    }
}

namespace Com.Google.Android.Exoplayer2.Source.Hls
{
    public class HlsMediaSource : Java.Lang.Object, IMediaSource { }
}

namespace Com.Google.Android.Exoplayer2.Trackselection
{
    public class TrackSelectionArray : Java.Lang.Object { }

    public class AdaptiveTrackSelection : Java.Lang.Object
    {
        public class Factory : Java.Lang.Object
        {
            public Factory(Upstream.DefaultBandwidthMeter bandwidthMeter) { }
        }
    }

    public class DefaultTrackSelector : Java.Lang.Object
    {
        public DefaultTrackSelector(AdaptiveTrackSelection.Factory factory) { }
    }
}

namespace Com.Google.Android.Exoplayer2.Upstream
{
    public interface IDataSourceFactory { }

    public class DefaultBandwidthMeter : Java.Lang.Object { }

    public class DefaultDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        public DefaultDataSourceFactory(Context context, string userAgent) { UserAgent = userAgent; }
        public string UserAgent { get; }
    }

    public class DefaultHttpDataSourceFactory : Java.Lang.Object, IDataSourceFactory
    {
        public DefaultHttpDataSourceFactory(string userAgent) { UserAgent = userAgent; }
        public string UserAgent { get; }
    }
}

namespace Com.Google.Android.Exoplayer2.Util
{
    public static class Util
    {
        /// <summary>
        /// Holds no app version, Android release or library version, which the library's
        /// GetUserAgent puts into the string.
        /// </summary>
        public static string GetUserAgent(Context context, string applicationName) => applicationName + " (Linux;Android) ExoPlayerLib";
    }
}

namespace Com.Google.Android.Exoplayer2.UI
{
    /// <summary>
    /// The player's view; its controls come from the app's layout exo_playback_control_view, as the library's own
    /// layout of that name is overridden by the app's.
    /// </summary>
    public class PlayerView : global::Android.Widget.FrameLayout
    {
        public PlayerView(Context context) : base(context)
        {
            int nLayout = global::Android.Content.Res.Resources.ResourceId("layout", "exo_playback_control_view");
            if (nLayout != 0)
                global::Android.Views.LayoutInflater.From(context).Inflate(nLayout, this, true);
        }

        public PlayerView(Context context, global::Android.Util.IAttributeSet attrs) : this(context) { }

        public IPlayer Player { get; set; }
        public bool ShowBuffering { get; private set; }
        public void SetShowBuffering(bool showBuffering) => ShowBuffering = showBuffering;
    }
}
