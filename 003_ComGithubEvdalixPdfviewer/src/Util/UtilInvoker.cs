/*
 * Wraps the Java Util class, which offers two static helpers: GetDP takes a Context and an int and
 * returns an int, and ToByteArray reads a stream into a byte array. The helpers are static and
 * need no instance. A public parameterless constructor still creates a Java Util object. Each call
 * goes through the static _members description.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']"
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/util/Util", DoNotGenerateAcw=true)]
    public class Util : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI handle of the Util class, resolved through _members; ThresholdClass returns it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Static description of the Java class by JNI name; both helpers and the constructor
        /// resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/github/evdalix/pdfviewer/util/Util", typeof (Util));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a Java object.
        /// </summary>
        protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']/method[@name='getDP' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
        [Register ("getDP", "(Landroid/content/Context;I)I", "")]
        public static unsafe int GetDP (global::Android.Content.Context context, int dp)
        {
            // Name and JNI signature, a Context and an int returning an int, which must match the
            // Java method.
            const string __id = "getDP.(Landroid/content/Context;I)I";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null context is sent as a zero handle.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (dp);
                // The int result comes back as a plain value, so there is no reference to release.
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
                return __rm;
            } finally {
                // Keeps context reachable until the Java call has returned.
                global::System.GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']/method[@name='toByteArray' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register ("toByteArray", "(Ljava/io/InputStream;)[B", "")]
        public static unsafe byte[] ToByteArray (global::System.IO.Stream inputStream)
        {
            // Wraps the managed stream as a Java InputStream local reference, so the Java side
            // reads from the managed stream.
            IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_inputStream);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("toByteArray.(Ljava/io/InputStream;)[B", __args);
                // Copies the returned Java byte array into a new managed byte[] and releases the
                // local array reference.
                return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                // Keeps the stream alive while Java may still be reading through the adapter, then
                // frees the adapter's local reference.
                global::System.GC.KeepAlive (inputStream);
                JNIEnv.DeleteLocalRef (native_inputStream);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='Util']/constructor[@name='Util' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe Util () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the wrapper is already bound to a Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creation takes no arguments, so null is passed. StartCreateInstance, SetHandle
                // and FinishCreateInstance must run in this order.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

    }
}
