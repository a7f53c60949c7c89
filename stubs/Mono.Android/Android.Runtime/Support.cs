// Stand-in for Mono.Android's Android.Runtime helpers (JValue, JNINativeWrapper, XAPeerMembers, JavaList, stream adapters,
// JavaCast, AndroidEnvironment, GeneratedEnum, ResourceIdManager); no JVM here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [StructLayout (LayoutKind.Explicit)]
    public partial struct JValue
    {
        [FieldOffset (0)] bool z;
        [FieldOffset (0)] int i;
        [FieldOffset (0)] long j;
        [FieldOffset (0)] float f;
        [FieldOffset (0)] double d;
        [FieldOffset (0)] IntPtr l;

        public JValue (bool value) : this () { z = value; }
        public JValue (int value) : this () { i = value; }
        public JValue (long value) : this () { j = value; }
        public JValue (float value) : this () { f = value; }
        public JValue (double value) : this () { d = value; }
        public JValue (IntPtr value) : this () { l = value; }
        public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static partial class JNINativeWrapper
    {
        // Java calls the callback directly here: the delegate is used as it is.
        public static Delegate CreateDelegate (Delegate dlg) => dlg;
    }

    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType, isInterface) { }
    }

    // A Java list handed over keeps the managed list as its value.
    [Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
    public partial class JavaList : Java.Lang.Object
    {
        public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniPeers.Lookup (handle) as IList ?? new List<object> ();

        public static IntPtr ToLocalJniHandle (IList items) => JniPeers.Register (items);
    }

    [Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
    public partial class JavaList<T> : JavaList
    {
        public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
            => handle == IntPtr.Zero ? null : JniPeers.Lookup (handle) as IList<T> ?? new List<T> ();

        public static IntPtr ToLocalJniHandle (IList<T> items) => JniPeers.Register (items);
    }

    public static partial class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle (Stream value) => JniPeers.Register (value);
    }

    public static partial class InputStreamInvoker
    {
        public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JniPeers.Lookup (handle) as Stream;
    }

    public static partial class Extensions
    {
        // The same Java object seen through another bound type.
        public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            if (instance is TResult result)
                return result;
            return (TResult) Java.Lang.Object.GetObject (instance.Handle, JniHandleOwnership.DoNotTransfer, typeof (TResult));
        }
    }

    public partial class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs (Exception e) { Exception = e; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public static partial class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        // For the stand-in's main-thread queue: an exception that escapes a queued call goes to the app's handlers,
        // as Android does; true when one of them marks it handled.
        internal static bool RaiseUnhandledException (Exception e)
        {
            var handler = UnhandledExceptionRaiser;
            if (handler == null)
                return false;
            var args = new RaiseThrowableEventArgs (e);
            handler (null, args);
            return args.Handled;
        }
    }

    [AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed partial class GeneratedEnumAttribute : Attribute
    {
    }

    public static partial class ResourceIdManager
    {
        // Library resource ids need no update here: every id is the one the app's designer holds.
        public static void UpdateIdValues () { }
    }
}
