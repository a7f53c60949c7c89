/*
 * Shows video full screen in landscape through a PlayerView that the activity lends to a bound
 * ExoPlayerService instead of owning a player. OnCreate inflates the layout and rewires the
 * player's full-screen button to close the activity. OnStart binds the service and attaches the
 * view once the service connects, and OnStop detaches the view and unbinds. m_bNavigatedBack
 * records a deliberate exit through back or the exit button, so OnPause pauses playback only when
 * the activity is left some other way.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;

using Syrovex.NewsApp.Droid.Util;

using Com.Google.Android.Exoplayer2.UI;

using AndroidX.AppCompat.App;
using Orientation = Android.Widget.Orientation;

namespace Syrovex.NewsApp.Droid
{
    [Activity( Label = "NewsApp", Icon = "@drawable/icon", Theme = "@style/Theme.ExoPlayerFullScreen", ScreenOrientation = ScreenOrientation.UserLandscape )]
    public class FullScreenVideoViewActivity : AppCompatActivity
    {
        #region Private Methods

        private void OnExoPlayerServiceConnected( ExoPlayerService oExoPlayerService )
        {
            m_oExoPlayerService = oExoPlayerService;
            // Runs only after the asynchronous bind started in OnStart completes, so the view is
            // not yet attached during OnCreate or right after OnStart returns.
            m_oExoPlayerService.AttachFullScreenPlayerView( m_oPlayerView );
        }

        private void OnExoPlayerServiceDisconnected()
        {
        }

        private void OnExoPlayerFullScreenButtonClicked( object oSender, EventArgs oEA )
        {
            m_bNavigatedBack = true;
            Finish();
        }

        #endregion

        #region Protected Methdos

        protected override void OnCreate( Bundle bundle )
        {
            base.OnCreate( bundle );
            SetContentView( Resource.Layout.FullScreenVideoViewLayout );
            m_oPlayerView = FindViewById<PlayerView>( Resource.Id.ePlayerView );
            m_oPlayerView.SetShowBuffering( true );

            // Reuses the layout's own full-screen toggle: its icon is swapped for the exit icon,
            // and a click now ends this activity.
            Android.Views.View oPlayerFullScreenButton = m_oPlayerView.FindViewById<ImageButton>( Resource.Id.exo_fullscreen_icon );
            ( ( ImageView )oPlayerFullScreenButton ).SetImageResource( Resource.Drawable.ic_fullscreen_exit_white_24dp );
            oPlayerFullScreenButton.Click += OnExoPlayerFullScreenButtonClicked;
        }

        protected override void OnStart()
        {
            base.OnStart();

            Intent oServiceIntent = new Intent( this, typeof( ExoPlayerService ) );
            m_oExoPlayerServiceConnection = new ExoPlayerServiceConnection(
                ( oExoPlayerService ) => OnExoPlayerServiceConnected( oExoPlayerService ),
                () => OnExoPlayerServiceDisconnected() );
            BindService( oServiceIntent, m_oExoPlayerServiceConnection, Bind.AutoCreate );
        }

        protected override void OnPause()
        {
            base.OnPause();

            // make sure the service is not doing anything just when app is paused
            if( !m_bNavigatedBack )
            {
                // Null-conditional because a pause can come before the connection callback has
                // delivered the service.
                m_oExoPlayerService?.Pause();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Reapplied on every resume so the activity returns to hiding the status and
            // navigation bars, and ImmersiveSticky keeps it full screen after a swipe briefly
            // reveals them.
            this.Window.DecorView.SystemUiVisibility = ( StatusBarVisibility )
                ( SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.Fullscreen );
        }

        protected override void OnStop()
        {
            // Detaches while the service reference is still set and before unbinding; the fields
            // are then cleared so the next OnStart builds a fresh connection.
            m_oExoPlayerService?.DetachFullScreenPlayerView();

            UnbindService( m_oExoPlayerServiceConnection );
            m_oExoPlayerServiceConnection = null;
            m_oExoPlayerService = null;

            base.OnStop();
        }

        public override void OnBackPressed()
        {
            m_bNavigatedBack = true;
            base.OnBackPressed();
        }

        #endregion

        #region Private Members

        private ExoPlayerService m_oExoPlayerService = null;
        private ExoPlayerServiceConnection m_oExoPlayerServiceConnection = null;
        private PlayerView m_oPlayerView = null;

        private bool m_bNavigatedBack = false;

        #endregion
    }
}
