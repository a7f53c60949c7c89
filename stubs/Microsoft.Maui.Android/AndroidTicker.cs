// Stand-in for the Android ticker of MAUI's animations (PlatformTicker on net10.0-android): frames come from the main looper.
using System;
using Android.OS;

namespace Microsoft.Maui.Animations
{
    /// <summary>
    /// While running, fires once a frame (1000 / MaxFps ms) on the main queue; once stopped it posts nothing, so the queue
    /// settles when the animations are done.
    /// </summary>
    public class AndroidTicker : Ticker
    {
        readonly Handler m_oHandler = new Handler(Looper.MainLooper);
        readonly Action m_fnFrame;
        volatile bool m_bRunning;

        public AndroidTicker()
        {
            m_fnFrame = OnFrame;
        }

        public override bool IsRunning => m_bRunning;

        public override void Start()
        {
            if (m_bRunning)
                return;
            m_bRunning = true;
            NextFrame();
        }

        public override void Stop()
        {
            m_bRunning = false;
            m_oHandler.RemoveCallbacks(m_fnFrame);
        }

        void OnFrame()
        {
            if (!m_bRunning)
                return;
            Fire?.Invoke();
            if (m_bRunning)
                NextFrame();
        }

        /// <summary>One frame is pending at most (the ticker may stop and start again inside a frame).</summary>
        void NextFrame()
        {
            m_oHandler.RemoveCallbacks(m_fnFrame);
            m_oHandler.PostDelayed(m_fnFrame, 1000 / MaxFps);
        }
    }
}
