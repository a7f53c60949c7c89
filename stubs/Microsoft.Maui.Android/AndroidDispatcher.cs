// Stand-in for MAUI's Android dispatcher: off a device there is no UI thread, so work runs where it is dispatched.
using System;
using System.Threading;
using Microsoft.Maui.Dispatching;

namespace Microsoft.Maui
{
    /// <summary>
    /// Makes bound values changeable off a device: MAUI's plain net10.0 build has no dispatcher.
    /// </summary>
    public class AndroidDispatcherProvider : IDispatcherProvider
    {
        static readonly AndroidDispatcher s_dispatcher = new AndroidDispatcher();

        public IDispatcher GetForCurrentThread() => s_dispatcher;

        /// <summary>
        /// Sets this provider as MAUI's current one unless one is set, with the Android platform's
        /// other services (named font sizes).
        /// </summary>
        public static void EnsureCurrent()
        {
            if (DispatcherProvider.Current?.GetForCurrentThread() == null)
                DispatcherProvider.SetCurrent(new AndroidDispatcherProvider());
            AndroidFontNamedSizeService.EnsureRegistered();
        }
    }

    public class AndroidDispatcher : IDispatcher
    {
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            new Timer(_ => action(), null, delay, Timeout.InfiniteTimeSpan);
            return true;
        }

        public IDispatcherTimer CreateTimer() => new AndroidDispatcherTimer();
    }

    public class AndroidDispatcherTimer : IDispatcherTimer
    {
        Timer _timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => _timer != null;

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            _timer = new Timer(_ =>
            {
                if (!IsRepeating)
                    Stop();
                Tick?.Invoke(this, EventArgs.Empty);
            }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
