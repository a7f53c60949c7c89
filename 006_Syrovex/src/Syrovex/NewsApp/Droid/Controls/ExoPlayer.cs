using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Util;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.UI;
using EventHandler = System.EventHandler;
using Com.Google.Android.Exoplayer2.Trackselection;
using Android.Util;
using Syrovex.NewsApp.Droid.Util;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;

namespace Syrovex.NewsApp.Droid.Controls
{
    /// <summary>
    /// IVideoPlayer backed by a bound ExoPlayerService. This class owns the PlayerView and forwards
    /// the service's state, load and fullscreen events. The service connects after construction, so
    /// the source and autoplay flag are cached until it does.
    /// </summary>
    public class ExoPlayer : IVideoPlayer
    {
        /// <summary>
        /// Instance of the ExoPlayer service.
        /// </summary>
        private ExoPlayerService m_oExoPlayerService;
        /// <summary>
        /// Instance of the ExoPlayer service connection.
        /// </summary>
        private ExoPlayerServiceConnection m_oExoPlayerServiceConnection;
        /// <summary>
        /// Instance of the underlying Android view.
        /// </summary>
        private PlayerView m_oExoPlayerView; 
        /// <summary>
        /// Current video source.
        /// </summary>
        private VideoSource m_oSource;
        /// <summary>
        /// Indicates whether fullscreen is active.
        /// </summary>
        private bool m_bIsFullscreen;

        /// <summary>
        /// Indicates whether to autoplay video or not.
        /// </summary>
        private bool? m_bAutoPlay = false;
        /// <summary>
        /// Reference to the Android context.
        /// </summary>
        private Context m_oContext;

        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="oContext">Reference to the current Android context.</param>
        public ExoPlayer(Context oContext)
        {
            // The context must outlive this player, since it binds, unbinds and starts the
            // fullscreen activity.
            m_oContext = oContext;

            // Binding completes later, so m_oExoPlayerService stays null until
            // OnExoPlayerServiceConnected runs.
            InitializeVideoView();
        }

        public event EventHandler<PlaybackState> PlaybackStateChanged;
        public event EventHandler FullscreenEntered;
        public event EventHandler VideoLoaded;

        /// <summary>
        /// Gets the underlying Android view.
        /// </summary>
        public Android.Views.View View { get { return m_oExoPlayerView; } }

        /// <summary>
        /// Gets the duration of current video source.
        /// </summary>
        /// <returns>Video source duration.</returns>
        public int Duration { get; private set; }

        /// <summary>
        /// Updates video source.
        /// </summary>
        /// <param name="oSource">New video source to use.</param>
        public void UpdateVideoSource(VideoSource oSource, bool? bAutoPlay = false)
        {
            // Cached so the service receives the latest source when it connects. If it is already
            // connected, the source is forwarded at once.
            m_oSource       = oSource;
            m_bAutoPlay     = bAutoPlay;

            m_oExoPlayerService?.UpdateVideoSource(oSource, bAutoPlay);
        }

        /// <summary>
        /// Pauses video playback.
        /// </summary>
        public void Pause()
        { 
            // Does nothing before the service has connected.
            m_oExoPlayerService?.Pause(); 
        }

        /// <summary>
        /// Checks whether a media source is supported or not.
        /// </summary>
        /// <param name="oSource">Source to verify.</param>
        /// <returns><b>true</b> if media source is supported, otherwise <b>false</b>.</returns>
        public bool SupportsVideoSource(VideoSource oSource)
        {
            // Only file and URI sources are accepted; any other VideoSource kind returns false.
            return (oSource is FileVideoSource || oSource is UriVideoSource);
        }
        /// <summary>
        /// Call only after the service has connected, since it is used directly here.
        /// </summary>
        public void Release()
        {
            // Detaches the view and drops handlers before unbinding, while the service reference
            // is still set.
            m_oExoPlayerService.DetachPlayerView();
            m_oExoPlayerService.PlaybackStateChanged -= ExoPlayerService_OnPlaybackStateChanged;
            m_oExoPlayerService.VideoLoaded          -= ExoPlayerService_OnVideoLoaded;

            m_oContext.UnbindService(m_oExoPlayerServiceConnection);

            // Cleared so later Pause and UpdateVideoSource calls become no-ops.
            m_oExoPlayerServiceConnection   = null;
            m_oExoPlayerService             = null;
        }

        /// <summary>
        /// Initializes the underlying Android view.
        /// </summary>
        private void InitializeVideoView()
        {
            // Prevents a second binding and view if this is called again.
            if (View != null)
            {
                return;
            }

            Intent oServiceIntent = new Intent(m_oContext, typeof(ExoPlayerService));
            m_oExoPlayerServiceConnection = new ExoPlayerServiceConnection(OnExoPlayerServiceConnected, OnExoPlayerServiceDisconnected);
            // AutoCreate creates the service if needed and keeps it alive while bound.
            m_oContext.BindService(oServiceIntent, m_oExoPlayerServiceConnection, Bind.AutoCreate);

            m_oExoPlayerView = new PlayerView(m_oContext);
            m_oExoPlayerView.SetBackgroundColor(Color.Black);
            m_oExoPlayerView.KeepScreenOn = true;

            // The player layout must contain video_fullscreen_button. Otherwise the lookup returns
            // null and the subscription throws.
            m_oExoPlayerView.FindViewById<Android.Widget.ImageButton>(Resource.Id.video_fullscreen_button).Click += OnExoPlayerFullScreenButtonClicked;
        }

        /// <summary>
        /// Invoked, when the service connects.
        /// </summary>
        /// <param name="oExoPlayerService">Instance of the service which connected.</param>
        private void OnExoPlayerServiceConnected(ExoPlayerService oExoPlayerService)
        {
			// Stored even when the guard below fails, so Pause and UpdateVideoSource still reach
			// the service.
			m_oExoPlayerService = oExoPlayerService;
            // Attaches only while the view has no player, so a repeated connection neither
            // attaches twice nor subscribes the handlers again.
            if (m_oExoPlayerView != null && m_oExoPlayerView.Player == null)
            {
				oExoPlayerService.PlaybackStateChanged += ExoPlayerService_OnPlaybackStateChanged;
				oExoPlayerService.VideoLoaded          += ExoPlayerService_OnVideoLoaded;
				oExoPlayerService.FullScreenVideoViewAttached += ExoPlayerService_FullScreenVideoViewAttached;
				oExoPlayerService.FullScreenVideoViewDetached += ExoPlayerService_FullScreenVideoViewDetached;
				oExoPlayerService.AttachPlayerView(m_oExoPlayerView);
                // Hands over the source and autoplay flag cached before the connection existed.
                oExoPlayerService.UpdateVideoSource(m_oSource, m_bAutoPlay);
            }
        }

        /// <summary>
        /// Invoked, when service disconnects.
        /// </summary>
        private void OnExoPlayerServiceDisconnected()
        {
        }

        /// <summary>
        /// Invoked, when user presses the fullscreen button.
        /// </summary>
        /// <param name="oSender">Event sender.</param>
        /// <param name="oEA">Event arguments.</param>
        private void OnExoPlayerFullScreenButtonClicked(object oSender, EventArgs oEA)
        {
            EnterFullscreen();
        }

        /// <summary>
        /// Enters video fullscreen.
        /// </summary>
        private void EnterFullscreen()
        {
            // Raised on every button press, even when already fullscreen.
            FullscreenEntered?.Invoke(this, new EventArgs());

            // The flag is set before the activity starts, so a double tap opens it only once. The
            // service's detach event clears it again.
            if (!m_bIsFullscreen)
            {
                m_bIsFullscreen = true;
                var intent = new Intent(m_oContext, typeof(FullScreenVideoViewActivity));
                m_oContext.StartActivity(intent);
            }
        }

        /// <summary>
        /// Invoked, when the player changes it's state (e.g. paused/playing/stopped/ready).
        /// </summary>
        /// <param name="oSender">Event sender.</param>
        /// <param name="eState">Playback state.</param>
        private void ExoPlayerService_OnPlaybackStateChanged(object oSender, Syrovex.NewsApp.Controls.PlaybackState eState)
        {
            PlaybackStateChanged?.Invoke(this, eState);
        }

        /// <summary>
        /// Event method to catch the current video duration.
        /// </summary>
        /// <param name="oSender">Event sender.</param>
        /// <param name="oEA">Event arguments.</param>
        private void ExoPlayerService_OnVideoLoaded(object oSender, EventArgs oEA)
        {
            // Keeps the previous duration when the service is gone.
            Duration = m_oExoPlayerService?.Duration ?? Duration;
            VideoLoaded?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Event method, when the full screen video view is attached to the exo player service
        /// </summary>
        /// <param name="oSender">Event sender.</param>
        /// <param name="oEA">Event arguments.</param>
        private void ExoPlayerService_FullScreenVideoViewAttached(object oSender, EventArgs oEA)
        {
			m_bIsFullscreen = true;
        }

        /// <summary>
        /// Event method, when the full screen video view is detached from the exo player service
        /// </summary>
        /// <param name="oSender">Event sender.</param>
        /// <param name="oEA">Event arguments.</param>
        private void ExoPlayerService_FullScreenVideoViewDetached(object oSender, EventArgs oEA)
        {
			m_bIsFullscreen = false;
        }
  	}
}
