// Stand-in for the JVM's reference table (no JVM here): a JNI handle is a plain number that names a managed value.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop
{
    internal static partial class JniPeers
    {
        static long last;
        static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object> ();

        internal static IntPtr NewHandle () => new IntPtr (Interlocked.Increment (ref last));

        internal static IntPtr Register (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            var handle = NewHandle ();
            Register (handle, value);
            return handle;
        }

        // A managed peer is held weakly (it lives as long as the app keeps it); other values are held until deleted.
        internal static void Register (IntPtr handle, object value)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (values)
                values [handle] = value is Android.Runtime.IJavaObject ? new WeakReference (value) : value;
        }

        static readonly Dictionary<string, IntPtr> named = new Dictionary<string, IntPtr> ();

        // The same name always yields the same handle (a class, a member id, or the value of a static field).
        internal static IntPtr Named (string name)
        {
            lock (named) {
                if (!named.TryGetValue (name, out var handle))
                    named [name] = handle = NewHandle ();
                return handle;
            }
        }

        internal static object Lookup (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (values)
                return values.TryGetValue (handle, out var value) ? (value is WeakReference weak ? weak.Target : value) : null;
        }

        internal static void Remove (IntPtr handle)
        {
            lock (values)
                values.Remove (handle);
        }
    }
}
