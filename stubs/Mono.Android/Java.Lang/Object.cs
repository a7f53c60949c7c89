// Stand-in for Mono.Android's Java.Lang.Object: the managed peer base class (no JVM here: its handle is a plain number).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

        // A managed subclass instance stands for a new Java object of its own.
        public Object ()
        {
            SetHandle (JniPeers.NewHandle (), JniHandleOwnership.TransferLocalRef);
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle (handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference (Handle, JniObjectReferenceType.Global);

        /// <summary>
        /// The hash comes from the handle number here, where Mono.Android asks Java for the
        /// object's identity hash code.
        /// </summary>
        public int JniIdentityHashCode => Handle.GetHashCode ();

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        /// <summary>
        /// The ownership argument is ignored and no reference is created or deleted; Mono.Android
        /// turns the reference it is given into a global one and deletes a local reference that it
        /// takes ownership of.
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

        /// <summary>
        /// Handle keeps its value after disposing here, whereas Mono.Android deletes the peer's JNI
        /// reference and Handle then reads IntPtr.Zero.
        /// </summary>
        public void Dispose ()
        {
            Dispose (true);
            UnregisterFromRuntime ();
            GC.SuppressFinalize (this);
        }

        protected virtual void Dispose (bool disposing) { }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T> (handle, transfer);

        // The registered peer of the handle, or a new peer of T (its Invoker for an interface or abstract class).
        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T) GetObject (handle, transfer, typeof (T));

        internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var known = JniPeers.Lookup (handle);
            if (known is IJavaObject peer && type.IsInstanceOfType (peer))
                return peer;
            if (known is string text && type.IsAssignableFrom (typeof (String)))
                return new String (text);
            if (known != null && !(known is IJavaObject))
                throw new InvalidCastException ($"Handle 0x{handle:x} does not hold a Java object.");
            var target = type;
            if (type.IsInterface || type.IsAbstract)
                target = type.Assembly.GetType (type.FullName + "Invoker") ?? type;
            var ctor = target.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
            if (ctor == null)
                throw new NotSupportedException ($"Cannot create a peer of {type} for handle 0x{handle:x}.");
            var created = (IJavaObject) ctor.Invoke (new object [] { handle, transfer });
            JniPeers.Register (handle, created);
            return created;
        }

        public override string ToString () => GetType ().FullName + "@" + Handle.ToString ("x");
    }
}
