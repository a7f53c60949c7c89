// Stand-in for Mono.Android's Java.Lang.Throwable and the Java exception classes the project catches or binds (no JVM here).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

        public Throwable () : this ((string) null) { }

        public Throwable (string message) : this (message, null) { }

        public Throwable (string message, Throwable cause) : base (message, cause)
        {
            SetHandle (JniPeers.NewHandle (), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The exception made from a handle gets no message or inner exception here; Mono.Android
        /// reads both from the Java object.
        /// </summary>
        public Throwable (IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle (handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference (Handle, JniObjectReferenceType.Global);

        public int JniIdentityHashCode => Handle.GetHashCode ();

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        /// <summary>
        /// As in Java.Lang.Object in this stub, the ownership argument is ignored; Mono.Android
        /// keeps a global reference and deletes a local reference it takes ownership of.
        /// </summary>
        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JniPeers.Register (value, this);
        }

        public void UnregisterFromRuntime ()
        {
            if (JniPeers.Lookup (Handle) == this)
                JniPeers.Remove (Handle);
        }

        public void Dispose ()
        {
            Dispose (true);
            UnregisterFromRuntime ();
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing) { }
    }

    [Register ("java/lang/Exception", DoNotGenerateAcw = true)]
    public partial class Exception : Throwable
    {
        public Exception () { }
        public Exception (string message) : base (message) { }
        public Exception (string message, Throwable cause) : base (message, cause) { }
        protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public partial class RuntimeException : Exception
    {
        public RuntimeException () { }
        public RuntimeException (string message) : base (message) { }
        public RuntimeException (string message, Throwable cause) : base (message, cause) { }
        protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException () { }
        public IllegalArgumentException (string message) : base (message) { }
        protected IllegalArgumentException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }

    [Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public partial class NullPointerException : RuntimeException
    {
        public NullPointerException () { }
        public NullPointerException (string message) : base (message) { }
        protected NullPointerException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}
