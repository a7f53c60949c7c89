/*
 * Android bound service that owns a single ExoPlayer, to which screens attach PlayerViews.
 * OnCreate builds the player and registers an ExoPlayerEventListener, which forwards state, error
 * and loading callbacks to private handlers. Those handlers raise PlaybackStateChanged and
 * VideoLoaded and set Duration. Clients bind through ExoPlayerServiceConnection, which takes the
 * service from the ExoPlayerServiceBinder returned by OnBind and passes it to a callback.
 * UpdateVideoSource prepares media, and Play and Pause toggle PlayWhenReady. A fullscreen view can
 * take the player from the normal view and later give it back.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Source.Hls;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.UI;
using Com.Google.Android.Exoplayer2.Upstream;
using Com.Google.Android.Exoplayer2.Util;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;
using System;




namespace Syrovex.NewsApp.Droid.Util
{
    /// <summary>
    /// The explicit Name fixes the Java class name under which the service is registered in the
    /// manifest.
    /// </summary>
    [Service(Name = "syrovex.newsapp.droid.util.ExoPlayerService")]
    public class ExoPlayerService : Service
    {



        /// <summary>
        /// Passed to Util.GetUserAgent to build the user-agent string sent when loading media.
        /// </summary>
        private const string c_ApplicationName = "NewsApp";
        
        /// <summary>
        /// Created in OnCreate and set to null in OnDestroy; the public methods dereference it and
        /// assume the service has been created.
        /// </summary>
        private SimpleExoPlayer m_oExoPlayer;
        private ExoPlayerEventListener m_oExoPlayerEventListener;
        /// <summary>
        /// Kept while a fullscreen view holds the player, so that DetachFullScreenPlayerView can
        /// hand the player back to this view.
        /// </summary>
        private PlayerView m_oCurrentAttachedView;
        private PlayerView m_oCurrentAttachedFullscreenView;
        private IBinder m_oBinder;



        #region Events

        public event EventHandler FullScreenVideoViewAttached;

        public event EventHandler FullScreenVideoViewDetached;

        public event EventHandler<PlaybackState> PlaybackStateChanged;

        public event EventHandler VideoLoaded;

        #endregion Events



        #region Event Invoker



        protected virtual void OnFullScreenVideoViewAttached(EventArgs oEA)
        {
            FullScreenVideoViewAttached?.Invoke(this, oEA);
        }



        protected virtual void OnFullScreenVideoViewDetached(EventArgs oEA)
        {
            FullScreenVideoViewDetached?.Invoke(this, oEA);
        }



        protected virtual void OnPlaybackStateChanged(PlaybackState eState)
        {
            PlaybackStateChanged?.Invoke(this, eState);
        }



        protected virtual void OnVideoLoaded()
        {
            VideoLoaded?.Invoke(this, new EventArgs());
        }



        #endregion Event Invoker



        #region Event Handler



        /// <summary>
        /// Maps ExoPlayer states to PlaybackState. Both StateIdle without an error and StateEnded
        /// map to Stopped. StateReady maps to Playing, or to Paused when playWhenReady is false.
        /// StateIdle with a pending error stays NotReady, because OnPlayerError already reports
        /// that case.
        /// </summary>
        private void OnPlayerStateChanged(bool playWhenReady, int state)
        {
            PlaybackState eState = PlaybackState.NotReady;

            switch (state)
            {
                case Com.Google.Android.Exoplayer2.Player.StateIdle:
                    if (m_oExoPlayer.PlaybackError == null)
                    {
                        eState = PlaybackState.Stopped;
                    }
                    break;
                case Com.Google.Android.Exoplayer2.Player.StateBuffering:
                    eState = PlaybackState.Buffering;
                    break;
                case Com.Google.Android.Exoplayer2.Player.StateReady:
                    eState = playWhenReady ? PlaybackState.Playing : PlaybackState.Paused;
                    break;
                case Com.Google.Android.Exoplayer2.Player.StateEnded:
                    eState = PlaybackState.Stopped;
                    break;
            }

            // NotReady means no state worth reporting, so no event is raised.
            if (eState != PlaybackState.NotReady)
            {
                this.OnPlaybackStateChanged(eState);
            }
        }



        private void OnPlayerError(ExoPlaybackException error)
        {
            OnPlaybackStateChanged(PlaybackState.Error);
        }



        /// <summary>
        /// VideoLoaded is raised every time loading switches off, not just once per source.
        /// </summary>
        private void OnLoadingChanged(bool bIsLoading)
        {
            if (!bIsLoading)
            {
                try
                {
                    // Set Duration, total seconds of video
                    var time = TimeSpan.FromMilliseconds(m_oExoPlayer?.Duration ?? 0);
                    Duration = (int)time.TotalSeconds;
                }
                catch (Exception) { }

                OnVideoLoaded();
            }
        }



        #endregion


        #region Properties

        /// <summary>
        /// Gets the video player duration.  10 = 10 sec.  210 = 3 min 30 sec.
        /// </summary>
        public int Duration { get; private set; }

        #endregion



        #region Method


        /// <summary>
        /// Sources other than UriVideoSource or FileVideoSource, and sources with a blank location,
        /// are ignored. A null bAutoPlay counts as false. Prepare replaces whatever media the
        /// player held before.
        /// </summary>
        public void UpdateVideoSource(VideoSource oSource, bool? bAutoPlay = false)
        {
            IMediaSource oMediaSource = null;

            // Create media source from source
            if (oSource is UriVideoSource oUriSource)
            {
                oMediaSource = this.MediaSourceFromUriVideoSource(oUriSource);
            }
            else if (oSource is FileVideoSource oFileSource)
            {
                oMediaSource = this.MediaSourceFromFileVideoSource(oFileSource);
            }

            // Set source to player and play it
            if (oMediaSource != null)
            {
                m_oExoPlayer.Prepare(oMediaSource);
                m_oExoPlayer.PlayWhenReady = bAutoPlay ?? false;
            }
        }



        /// <summary>
        /// Uses an HTTP data source, so the URI is loaded over the network; a null source or blank
        /// Uri yields null.
        /// </summary>
        private IMediaSource MediaSourceFromUriVideoSource(UriVideoSource oUriSource)
        {
            IMediaSource oMediaSource = null;

            if (!string.IsNullOrWhiteSpace(oUriSource?.Uri))
            {
                IDataSourceFactory oDataSourceFactory = new DefaultHttpDataSourceFactory(Com.Google.Android.Exoplayer2.Util.Util.GetUserAgent(this.ApplicationContext, c_ApplicationName));
                oMediaSource = new ExtractorMediaSource.Factory(oDataSourceFactory).CreateMediaSource(Android.Net.Uri.Parse(oUriSource.Uri));
            }

            return oMediaSource;
        }



        /// <summary>
        /// Uses DefaultDataSourceFactory instead of the HTTP-only factory, and parses the File
        /// string as a URI; a null source or blank File yields null.
        /// </summary>
        private IMediaSource MediaSourceFromFileVideoSource(FileVideoSource oFileSource)
        {
            IMediaSource oMediaSource = null;

            if (!string.IsNullOrWhiteSpace(oFileSource?.File))
            {
                IDataSourceFactory oDataSourceFactory = new DefaultDataSourceFactory(this.ApplicationContext, Com.Google.Android.Exoplayer2.Util.Util.GetUserAgent(this.ApplicationContext, c_ApplicationName));
                oMediaSource = new ExtractorMediaSource.Factory(oDataSourceFactory).CreateMediaSource(Android.Net.Uri.Parse(oFileSource.File));
            }

            return oMediaSource;
        }



        /// <summary>
        /// Attaches a PlayerView to the right Player
        /// </summary>
        public void AttachPlayerView(PlayerView oPlayerView)
        {
            // The current player view gets detached
            if (m_oCurrentAttachedView != null)
            {
                m_oCurrentAttachedView.Player = null;
            }

            // The new player view gets attached
            m_oCurrentAttachedView = oPlayerView;
            // Only one normal view is tracked; the previous one has its Player cleared before this
            // view takes over.
            oPlayerView.Player = m_oExoPlayer;
        }



        /// <summary>
        /// Detaches the  current attached PlayerView
        /// </summary>
        public void DetachPlayerView()
        {
            if (m_oCurrentAttachedView != null)
            {
                m_oCurrentAttachedView.Player = null;
                m_oCurrentAttachedView = null;
            }
        }



        /// <summary>
        /// The fullscreen view takes the player, and the normal view's Player is cleared. Its
        /// reference is kept in m_oCurrentAttachedView so the player can be restored to it later.
        /// </summary>
        public void AttachFullScreenPlayerView(PlayerView oPlayerView)
        {
            // The current player view gets detached
            if (m_oCurrentAttachedFullscreenView != null)
            {
                m_oCurrentAttachedFullscreenView.Player = null;
            }

            // The new player view gets attached
            m_oCurrentAttachedFullscreenView = oPlayerView;
            oPlayerView.Player = m_oExoPlayer;

            // Dettach default player view
            if (m_oCurrentAttachedView != null)
            {
                m_oCurrentAttachedView.Player = null;
            }

            this.OnFullScreenVideoViewAttached(EventArgs.Empty);
        }



        /// <summary>
        /// Detaches the  current attached PlayerView
        /// </summary>
        public void DetachFullScreenPlayerView()
        {
            // The normal view gets the player back before the fullscreen view is dropped. The
            // detached event is raised even when no fullscreen view was attached.
            if (m_oCurrentAttachedView != null)
            {
                // Reset normal player view
                m_oCurrentAttachedView.Player = m_oExoPlayer;
            }

            if (m_oCurrentAttachedFullscreenView != null)
            {
                m_oCurrentAttachedFullscreenView.Player = null;
                m_oCurrentAttachedFullscreenView = null;
            }

            this.OnFullScreenVideoViewDetached(EventArgs.Empty);
        }



        /// <summary>
        /// Only sets PlayWhenReady; the change arrives later through OnPlayerStateChanged as
        /// Playing once the player is ready.
        /// </summary>
        public void Play()
        {
            m_oExoPlayer.PlayWhenReady = true;
        }



        public void Pause()
        {
            m_oExoPlayer.PlayWhenReady = false;
        }



        #endregion



        #region Service Life Cycle



        public override void OnCreate()
        {
            base.OnCreate();

            // The adaptive track selector uses the bandwidth meter to choose a track quality from
            // the measured network speed.
            var bandwidthMeter = new DefaultBandwidthMeter();
            var factory = new AdaptiveTrackSelection.Factory(bandwidthMeter);
            var trackSelector = new DefaultTrackSelector(factory);

            m_oExoPlayer = ExoPlayerFactory.NewSimpleInstance(this, trackSelector);
            m_oExoPlayerEventListener = new ExoPlayerEventListener(OnPlayerStateChanged, OnPlayerError, OnLoadingChanged);

            m_oExoPlayer.AddListener(m_oExoPlayerEventListener);
        }



        public override void OnDestroy()
        {
            // DetachPlayerView clears the normal view first, so the following fullscreen detach
            // has no view to restore. It still raises FullScreenVideoViewDetached. The listener is
            // removed before Release.
            DetachPlayerView();
            DetachFullScreenPlayerView();

            m_oExoPlayer.RemoveListener(m_oExoPlayerEventListener);
            m_oExoPlayer.Release();
            m_oCurrentAttachedView = null;
            m_oCurrentAttachedFullscreenView = null;
            m_oBinder = null;
            m_oExoPlayer = null;
            m_oExoPlayerEventListener = null;

            base.OnDestroy();
        }



        public override IBinder OnBind(Intent oIntent)
        {
            // Each bind creates a new binder that wraps this service instance.
            m_oBinder = new ExoPlayerServiceBinder(this);
            return m_oBinder;
        }



        protected override void Dispose(bool bDisposing)
        {
            base.Dispose(bDisposing);
        }



        #endregion
    }



    /// <summary>
    /// Hands the service instance to clients that bind to it; Dispose drops the reference.
    /// </summary>
    public class ExoPlayerServiceBinder : Binder
    {



        #region Ctor + Member



        private ExoPlayerService m_oService;



        public ExoPlayerServiceBinder(ExoPlayerService oService)
        {
            m_oService = oService;
        }



        #endregion Ctor + Member

        public ExoPlayerService GetService()
        {
            return m_oService;
        }



        protected override void Dispose(bool disposing)
        {
            m_oService = null;

            base.Dispose(disposing);
        }
    }



    /// <summary>
    /// Bridges Android's IServiceConnection to two delegates. The connected delegate runs only when
    /// the received IBinder is an ExoPlayerServiceBinder, which gives the caller direct access to
    /// the service object.
    /// </summary>
    public class ExoPlayerServiceConnection : Java.Lang.Object, IServiceConnection
    {



        #region Ctor + Member



        private Action<ExoPlayerService> m_dOnServiceConnected;

        private Action m_dOnServiceDisconnected;



        public ExoPlayerServiceConnection(Action<ExoPlayerService> dOnServiceConnected, Action dOnServiceDisconnected)
        {
            this.m_dOnServiceConnected = dOnServiceConnected;
            this.m_dOnServiceDisconnected = dOnServiceDisconnected;
        }



        #endregion Ctor + Member



        #region Service Life Cycle



        public void OnServiceConnected(ComponentName oName, IBinder oService)
        {
            if (oService is ExoPlayerServiceBinder oBinder)
            {
                m_dOnServiceConnected?.Invoke(oBinder.GetService());
            }
        }



        public void OnServiceDisconnected(ComponentName oName)
        {
            m_dOnServiceDisconnected?.Invoke();
        }



        protected override void Dispose(bool disposing)
        {
            m_dOnServiceConnected = null;
            m_dOnServiceDisconnected = null;

            base.Dispose(disposing);
        }



        #endregion
    }



    /// <summary>
    /// Forwards the state-change, error and loading callbacks to delegates and leaves the other
    /// IPlayerEventListener callbacks empty. Dispose clears the stored state-change and error
    /// delegates.
    /// </summary>
    public class ExoPlayerEventListener : Java.Lang.Object, Com.Google.Android.Exoplayer2.IPlayerEventListener
    {



        #region Ctor + Member



        private Action<bool, int> m_dOnPlayerStateChanged;
        private Action<ExoPlaybackException> m_dOnPlayerError;
        private Action<bool> m_dOnLoadingChanged;



        public ExoPlayerEventListener(Action<bool, int> dOnPlayerStateChanged, Action<ExoPlaybackException> dOnPlayerError, Action<bool> dOnLoadingChanged)
        {
            this.m_dOnPlayerStateChanged = dOnPlayerStateChanged;
            this.m_dOnPlayerError = dOnPlayerError;
            this.m_dOnLoadingChanged = dOnLoadingChanged;
        }



        #endregion Ctor + Member



        #region IPlayerEventListener

        /// <summary>
        /// EditorBrowsable(Never) hides these interface callbacks from IntelliSense; the player
        /// still calls them.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnPlayerStateChanged(bool playWhenReady, int state)
        {
            m_dOnPlayerStateChanged?.Invoke(playWhenReady, state);
        }



        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnPlayerError(ExoPlaybackException e)
        {
            m_dOnPlayerError?.Invoke(e);
        }



        #endregion IPlayerEventListener

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnLoadingChanged(bool p0)
        {
            m_dOnLoadingChanged?.Invoke(p0);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnPlaybackParametersChanged(PlaybackParameters p0)
        {
            
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnPositionDiscontinuity(int p0)
        {
            
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnRepeatModeChanged(int p0)
        {
            
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSeekProcessed()
        {
            
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnShuffleModeEnabledChanged(bool p0)
        {
            
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnTimelineChanged(Timeline p0, Java.Lang.Object p1, int p2)
        {
            
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnTracksChanged(Com.Google.Android.Exoplayer2.Source.TrackGroupArray p0, TrackSelectionArray p1)
        {
            
        }



        protected override void Dispose(bool disposing)
        {
            m_dOnPlayerStateChanged = null;
            m_dOnPlayerError = null;

            base.Dispose(disposing);
        }
    }
}
