// Stand-in for Mono.Android's Android.Util: Log (to standard error), DisplayMetrics of a phone screen, Size, attribute sets, Android exceptions.
using System;

namespace Android.Util
{
    public enum LogPriority { Verbose = 2, Debug = 3, Info = 4, Warn = 5, Error = 6, Assert = 7 }

    /// <summary>Writes each line to standard error, as logcat would show it, when at or above MinPriority.</summary>
    public static partial class Log
    {
        public static LogPriority MinPriority { get; set; } =
            Enum.TryParse<LogPriority>(System.Environment.GetEnvironmentVariable("ANDROID_LOG_LEVEL") ?? "", true, out var p) ? p : LogPriority.Warn;

        static int Write(LogPriority priority, string tag, string msg)
        {
            // Lines below MinPriority (Warn unless ANDROID_LOG_LEVEL names another) are dropped
            // here; Android writes every priority to the log and leaves filtering to the reader.
            if (priority >= MinPriority) Console.Error.WriteLine($"{priority.ToString()[0]}/{tag}: {msg}");
            // Always 0 here; Android's Log methods return the number of bytes written.
            return 0;
        }

        public static int Verbose(string tag, string msg) => Write(LogPriority.Verbose, tag, msg);
        public static int Debug(string tag, string msg) => Write(LogPriority.Debug, tag, msg);
        public static int Info(string tag, string msg) => Write(LogPriority.Info, tag, msg);
        public static int Warn(string tag, string msg) => Write(LogPriority.Warn, tag, msg);
        public static int Error(string tag, string msg) => Write(LogPriority.Error, tag, msg);
        public static int Wtf(string tag, string msg) => Write(LogPriority.Assert, tag, msg);
        public static int Debug(string tag, string format, params object[] args) => Debug(tag, string.Format(format, args));
        public static int Info(string tag, string format, params object[] args) => Info(tag, string.Format(format, args));
        public static int Warn(string tag, string format, params object[] args) => Warn(tag, string.Format(format, args));
        public static int Error(string tag, string format, params object[] args) => Error(tag, string.Format(format, args));
        public static int Error(string tag, string msg, Java.Lang.Throwable tr) => Error(tag, msg + "\n" + tr);
        public static int WriteLine(LogPriority priority, string tag, string msg) => Write(priority, tag, msg);
    }

    /// <summary>A 1080x1920 phone screen at density 3 (xxhdpi).</summary>
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public DisplayMetrics() { }
        public float Density { get; set; } = 3f;
        public float ScaledDensity { get; set; } = 3f;
        public int DensityDpi { get; set; } = 480;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Xdpi { get; set; } = 480f;
        public float Ydpi { get; set; } = 480f;

        internal void CopyFrom(DisplayMetrics o)
        {
            Density = o.Density; ScaledDensity = o.ScaledDensity; DensityDpi = o.DensityDpi; WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; Xdpi = o.Xdpi; Ydpi = o.Ydpi;
        }
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public static partial class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Px => value,
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.Xdpi / 72f,
            ComplexUnitType.In => value * metrics.Xdpi,
            _ => value * metrics.Xdpi / 25.4f,
        };
    }

    public partial class Size : Java.Lang.Object
    {
        public Size(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
    }

    public partial interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string @namespace, string name);
    }

    public partial class AndroidException : Java.Lang.Exception
    {
        public AndroidException() { }
        public AndroidException(string message) : base(message) { }
    }

    public partial class AndroidRuntimeException : Java.Lang.RuntimeException
    {
        public AndroidRuntimeException() { }
        public AndroidRuntimeException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public partial class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }
}
