// Stand-in for MAUI's Android dispatcher: as on a device, dispatched work and timer ticks run on the main looper.
using System;
using Android.OS;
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
        static Handler Main => new Handler(Looper.MainLooper);

        public bool IsDispatchRequired => !Looper.MainLooper.IsCurrentThread;

        public bool Dispatch(Action action) => Main.Post(action);

        public bool DispatchDelayed(TimeSpan delay, Action action) => Main.PostDelayed(action, (long)delay.TotalMilliseconds);

        public IDispatcherTimer CreateTimer() => new AndroidDispatcherTimer();
    }

    public class AndroidDispatcherTimer : IDispatcherTimer
    {
        readonly Handler _handler = new Handler(Looper.MainLooper);
        Action _tick;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => _tick != null;

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            Action tick = null;
            tick = () =>
            {
                if (IsRepeating)
                    _handler.PostDelayed(tick, (long)Interval.TotalMilliseconds);
                else
                    _tick = null;
                Tick?.Invoke(this, EventArgs.Empty);
            };
            _tick = tick;
            _handler.PostDelayed(tick, (long)Interval.TotalMilliseconds);
        }

        public void Stop()
        {
            if (_tick != null)
                _handler.RemoveCallbacks(_tick);
            _tick = null;
        }
    }
}
