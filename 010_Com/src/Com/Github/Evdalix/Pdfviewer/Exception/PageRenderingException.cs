/*
 * Exposes a Java checked exception that records which page failed to render. The public
 * constructor builds the Java object from a page number and a cause. The Page property reads the
 * value by calling Java getPage. Calls can also go the other way: the Register attribute on the
 * getter names a handler lookup, which returns a cached delegate to n_GetPage, so Java can reach a
 * managed override of Page. One static peer-member table supplies the class handle and the method
 * lookups for all of these.
 */
using Android.Runtime;

namespace Com.Github.Evdalix.Pdfviewer.Exception
{
    [Register("com/github/evdalix/pdfviewer/exception/PageRenderingException", DoNotGenerateAcw = true)]
    public class PageRenderingException : global::Java.Lang.Exception
    {
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/github/evdalix/pdfviewer/exception/PageRenderingException", typeof(PageRenderingException));

        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The handle is taken over according to the
        /// transfer mode instead of building a new exception.
        /// </summary>
        protected PageRenderingException(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']/constructor[@name='PageRenderingException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
        [Register(".ctor", "(ILjava/lang/Throwable;)V", "")]
        public unsafe PageRenderingException(int page, global::Java.Lang.Throwable cause) : base(global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object is bound to this peer, so
            // construction stops here.
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // The page goes as a JNI int. The descriptor (ILjava/lang/Throwable;)V means an
                // int, then a Throwable, with a void return. For page 3, Java receives 3 and then
                // the cause's handle.
                __args[0] = new global::Java.Interop.JniArgumentValue(page);
                // A null cause becomes a null Java reference instead of failing.
                __args[1] = new global::Java.Interop.JniArgumentValue((cause == null) ? global::System.IntPtr.Zero : cause.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(ILjava/lang/Throwable;)V", GetType(), __args);
                SetHandle(__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(ILjava/lang/Throwable;)V", this, __args);
            }
            finally
            {
                // Keeps the cause wrapper reachable until after the JNI call, so its handle stays
                // valid while Java uses it.
                global::System.GC.KeepAlive(cause);
            }
        }
        /// <summary>
        /// Caches the callback delegate. Keeping it in a static field keeps it reachable while
        /// native code may still call through it.
        /// </summary>
        static global::System.Delegate? cb_getPage;

        /// <summary>
        /// Found through the name in the Register attribute on the Page getter. It creates the
        /// delegate on the first call and reuses it on later calls.
        /// </summary>
        private static global::System.Delegate GetGetPageHandler()
        {
            return cb_getPage
                ??= new _JniMarshal_PP_I(n_GetPage);
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static int n_GetPage(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            // If the runtime cannot enter the managed call, Java receives 0.
            if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __runtime))
                return default;

            try
            {
                // DoNotTransfer leaves ownership of the incoming reference with Java. Reading Page
                // through the peer means a managed override runs.
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Exception.PageRenderingException>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Page;
            }
            catch (global::System.Exception __e)
            {
                // A managed exception is not thrown across the JNI boundary. It is handed to the
                // runtime, and 0 is returned as the result.
                __runtime.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                // Leaves the marshal scope whether the call returned a value or threw.
                global::Java.Interop.JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']/method[@name='getPage' and count(parameter)=0]"
        public virtual unsafe int Page
        {
            [Register("getPage", "()I", "GetGetPageHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getPage.()I", this, null);
            }
        }
    }
}
