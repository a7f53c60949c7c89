// Stand-in for Mono.Android's Android.OS: Bundle, Build, a main-thread Looper/Handler queue that runs here, PowerManager, Environment.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        Base = 1, IceCreamSandwich = 14, JellyBean = 16, JellyBeanMr1 = 17, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33,
    }

    public static partial class Build
    {
        public static string Model { get; set; } = "stand-in";
        public static string Manufacturer { get; set; } = "stand-in";
        public static string Serial { get; set; } = "unknown";

        public static partial class VERSION
        {
            /// <summary>
            /// Fixed, settable values here; on Android these fields report the device's own build.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
            public static string Release { get; set; } = "13";
        }
    }

    public partial interface IParcelable { }

    /// <summary>A key/value store: the values kept as they were put.</summary>
    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) PutAll(other); }

        public ICollection<string> KeySet() => _values.Keys;
        public int Size() => _values.Count;
        public bool IsEmpty => _values.Count == 0;
        public bool ContainsKey(string key) => key != null && _values.ContainsKey(key);
        public void Remove(string key) => _values.Remove(key);
        public void Clear() => _values.Clear();
        public void PutAll(Bundle other) { foreach (var kv in other._values) _values[kv.Key] = kv.Value; }
        public object Get(string key) => key != null && _values.TryGetValue(key, out var v) ? v : null;

        public void PutString(string key, string value) => _values[key] = value;
        public void PutInt(string key, int value) => _values[key] = value;
        public void PutLong(string key, long value) => _values[key] = value;
        public void PutBoolean(string key, bool value) => _values[key] = value;
        public void PutDouble(string key, double value) => _values[key] = value;
        public void PutFloat(string key, float value) => _values[key] = value;
        public void PutStringArray(string key, string[] value) => _values[key] = value;
        public void PutBundle(string key, Bundle value) => _values[key] = value;
        public void PutParcelable(string key, IParcelable value) => _values[key] = value;

        public string GetString(string key) => Get(key) as string;
        /// <summary>
        /// A key held with null or with a value of another type gives null here; Android gives the
        /// default in both cases.
        /// </summary>
        public string GetString(string key, string defaultValue) => ContainsKey(key) ? GetString(key) : defaultValue;
        public int GetInt(string key) => GetInt(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key) is int i ? i : defaultValue;
        public long GetLong(string key) => GetLong(key, 0);
        /// <summary>
        /// An int value widens to long here; Android returns the default for a value of another
        /// type.
        /// </summary>
        public long GetLong(string key, long defaultValue) => Get(key) is long l ? l : Get(key) is int i ? i : defaultValue;
        public bool GetBoolean(string key) => GetBoolean(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key) is bool b ? b : defaultValue;
        public double GetDouble(string key) => Get(key) is double d ? d : 0;
        public float GetFloat(string key) => Get(key) is float f ? f : 0;
        public string[] GetStringArray(string key) => Get(key) as string[];
        public Bundle GetBundle(string key) => Get(key) as Bundle;
        public Java.Lang.Object GetParcelable(string key) => Get(key) as Java.Lang.Object;
        public T GetParcelable<T>(string key) where T : class => Get(key) as T;
    }

    /// <summary>A thread's message queue. The main one is run by whoever pumps it (RunMainUntilIdle), here the host or a test.</summary>
    public partial class Looper : Java.Lang.Object
    {
        static Looper s_main;
        [ThreadStatic] static Looper t_current;

        readonly object _lock = new object();
        readonly List<(long due, long seq, Action action)> _queue = new List<(long, long, Action)>();
        long _seq;
        bool _quit;

        Looper(Thread thread) { Thread = thread; }

        public Thread Thread { get; internal set; }

        public static Looper MainLooper
        {
            get
            {
                if (s_main == null) Interlocked.CompareExchange(ref s_main, new Looper(Thread.CurrentThread), null);
                return s_main;
            }
        }

        public static Looper MyLooper() => t_current ?? (MainLooper.Thread == Thread.CurrentThread ? MainLooper : null);

        /// <summary>
        /// A second call is ignored here; Android throws when the thread already has a Looper.
        /// </summary>
        public static void Prepare() { if (t_current == null) t_current = new Looper(Thread.CurrentThread); }

        public static void PrepareMainLooper() { MainLooper.Thread = Thread.CurrentThread; t_current = MainLooper; }

        /// <summary>Runs this thread's queue until Quit is called.</summary>
        public static void Loop()
        {
            // Without a Looper on this thread, the main queue is moved to this thread and run
            // here; Android throws.
            var looper = MyLooper() ?? MainLooper;
            looper.Thread = Thread.CurrentThread;
            looper._quit = false;
            while (!looper._quit)
                if (!looper.RunOne(TimeSpan.FromMilliseconds(50))) { }
        }

        public void Quit() { lock (_lock) { _quit = true; Monitor.PulseAll(_lock); } }
        /// <summary>
        /// Same as Quit here: messages already due are not run first, as Android's quitSafely does.
        /// </summary>
        public void QuitSafely() => Quit();

        public bool IsCurrentThread => Thread == Thread.CurrentThread;

        static long Now => System.Environment.TickCount64;

        internal void Enqueue(Action action, long delayMillis)
        {
            lock (_lock)
            {
                _queue.Add((Now + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_lock);
            }
        }

        internal void RemoveAll(Action action) { lock (_lock) _queue.RemoveAll(e => e.action == action); }

        /// <summary>Number of messages waiting, due now or later.</summary>
        public int PendingCount { get { lock (_lock) return _queue.Count; } }

        bool RunOne(TimeSpan wait)
        {
            Action next = null;
            lock (_lock)
            {
                var deadline = Now + (long)wait.TotalMilliseconds;
                while (next == null)
                {
                    int best = -1;
                    for (int i = 0; i < _queue.Count; i++)
                        if (best < 0 || _queue[i].due < _queue[best].due || (_queue[i].due == _queue[best].due && _queue[i].seq < _queue[best].seq)) best = i;
                    var now = Now;
                    if (best >= 0 && _queue[best].due <= now) { next = _queue[best].action; _queue.RemoveAt(best); break; }
                    if (_quit || now >= deadline) return false;
                    var until = best >= 0 ? Math.Min(_queue[best].due, deadline) : deadline;
                    Monitor.Wait(_lock, (int)Math.Max(1, until - now));
                }
            }
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            try { next(); }
            catch (Exception e) when (Android.Runtime.AndroidEnvironment.RaiseUnhandledException(e)) { }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
            return true;
        }

        /// <summary>
        /// Stand-in helper (the host's part): runs the main queue on the calling thread, which becomes the main thread,
        /// until no message has come due for <paramref name="quiet"/> (default 300 ms) or <paramref name="timeout"/> (default 30 s) has passed.
        /// Await continuations inside the messages come back to this queue. Returns false on timeout.
        /// </summary>
        public static bool RunMainUntilIdle(TimeSpan? quiet = null, TimeSpan? timeout = null)
        {
            var looper = MainLooper;
            looper.Thread = Thread.CurrentThread;
            var q = quiet ?? TimeSpan.FromMilliseconds(300);
            var end = Now + (long)(timeout ?? TimeSpan.FromSeconds(30)).TotalMilliseconds;
            looper._quit = false;
            while (Now < end)
                if (!looper.RunOne(q)) return true;
            return false;
        }
    }

    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;
        public LooperSynchronizationContext(Looper looper) { _looper = looper; }
        public override void Post(SendOrPostCallback d, object state) => _looper.Enqueue(() => d(state), 0);
        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                _looper.Enqueue(() => { try { d(state); } finally { done.Set(); } }, 0);
                done.Wait();
            }
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    public partial class Handler : Java.Lang.Object
    {
        /// <summary>
        /// A thread without a Looper falls back to the main one; Android's Handler() throws there.
        /// </summary>
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }
        public Handler(Looper looper) { Looper = looper; }
        public Looper Looper { get; }
        /// <summary>
        /// Always true and always queued, even after Quit; Android returns false once the looper is
        /// quitting.
        /// </summary>
        public bool Post(Action action) { Looper.Enqueue(action, 0); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Looper.Enqueue(action, delayMillis); return true; }
        public void RemoveCallbacks(Action action) => Looper.RemoveAll(action);
    }

    public enum WakeLockFlags { Partial = 1, Full = 26 }

    public partial class PowerManager : Java.Lang.Object
    {
        public static PowerManager FromContext(Android.Content.Context context) => new PowerManager();
        public WakeLock NewWakeLock(WakeLockFlags flags, string tag) => new WakeLock();

        public partial class WakeLock : Java.Lang.Object
        {
            public bool IsHeld { get; private set; }
            /// <summary>
            /// Not reference counted here: one Release undoes any number of Acquire calls, and
            /// releasing an unheld lock does not throw as Android's does.
            /// </summary>
            public void Acquire() => IsHeld = true;
            public void Release() => IsHeld = false;
        }
    }

    public static partial class Environment
    {
        public static string DirectoryDownloads => "Download";
        public static string DirectoryPictures => "Pictures";

        /// <summary>The public folder of that type under the stand-in's external storage (created when asked).</summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var dir = System.IO.Path.Combine(ExternalStorageDirectory.AbsolutePath, type ?? "");
            // Creates the folder; Android returns the path without creating it.
            System.IO.Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }

        public static Java.IO.File ExternalStorageDirectory =>
            new Java.IO.File(System.IO.Path.Combine(Android.App.Application.DataRoot, "sdcard"));
    }

    public partial interface IBinder { }

    public partial class Binder : Java.Lang.Object, IBinder { }
}
