/*
 * Wraps a Java ByteArraySource object so managed code can build one from an in-memory byte array
 * and ask it to open a PdfDocument through a PdfiumCore. The constructor copies the bytes into a
 * Java array, creates the Java object, and then copies the array back into the managed buffer.
 * CreateDocument turns its arguments into JNI values and calls the Java createDocument method.
 * When Java calls createDocument on an object whose managed type overrides it, the handler getter
 * supplies a cached delegate to n_CreateDocument…, which wraps the handles and calls the managed
 * method. All member lookups go through the static _members description.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='ByteArraySource']"
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/source/ByteArraySource", DoNotGenerateAcw=true)]
    public class ByteArraySource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource
    {

        /// <summary>
        /// JNI handle of the Java class, resolved on each read through _members; ThresholdClass
        /// returns it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Static description of the Java class keyed by its JNI name; the constructor,
        /// CreateDocument and class_ref all depend on this exact name.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/github/evdalix/pdfviewer/source/ByteArraySource", typeof (ByteArraySource));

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
        /// Wraps a Java reference that already exists, for example one returned through GetObject,
        /// and creates no new Java object; transfer decides whether the wrapper owns the reference.
        /// </summary>
        protected ByteArraySource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached callback delegate; it stays null until the handler getter first runs.
        /// </summary>
        static Delegate cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on CreateDocument names this getter. It creates the delegate on
        /// the first call and returns the cached one afterwards.
        /// </summary>
        static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
        {
            if (cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == null)
                cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
            return cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
        }

        /// <summary>
        /// Runs when Java invokes createDocument on this managed type. The handles are wrapped
        /// without taking ownership because the caller still owns them, and the result is returned
        /// to Java as a new local reference.
        /// </summary>
        static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
        {
            global::Com.Github.Evdalix.Pdfviewer.Source.ByteArraySource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.ByteArraySource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Com.Shockwave.Pdfium.PdfiumCore core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, JniHandleOwnership.DoNotTransfer);
            string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (context, core, password));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='ByteArraySource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
        [Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context context, global::Com.Shockwave.Pdfium.PdfiumCore core, string password)
        {
            // Name and JNI signature must match the Java method exactly, including its return
            // type, or the lookup fails.
            const string __id = "createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;";
            // Makes a Java string from the password; it is released in finally whether or not the
            // call succeeds.
            IntPtr native_password = JNIEnv.NewString (password);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null context or core is sent as a zero handle, which Java sees as null.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((core == null) ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
                __args [2] = new JniArgumentValue (native_password);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The wrapper takes ownership of the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Holds context and core alive until Java has finished with their handles.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (core);
                JNIEnv.DeleteLocalRef (native_password);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='ByteArraySource']/constructor[@name='ByteArraySource' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register (".ctor", "([B)V", "")]
        public unsafe ByteArraySource (byte[] data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the wrapper is already bound to a Java object.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte array, so a 1 MB buffer takes another
            // 1 MB on the Java side for the length of the constructor call.
            IntPtr native_data = JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_data);
                // StartCreateInstance makes the Java object, SetHandle binds it to this wrapper,
                // and FinishCreateInstance completes construction; the three calls must stay in
                // this order.
                var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
            } finally {
                // The null check guards the copy-back, because with null data there is no managed
                // buffer to copy into.
                if (data != null) {
                    // Copies the Java array back over data once the constructor returns, so any
                    // change Java made to the contents is visible in the caller's array; the local
                    // reference is freed after that.
                    JNIEnv.CopyArray (native_data, data);
                    JNIEnv.DeleteLocalRef (native_data);
                }
                // Keeps the managed array reachable until the copy-back has finished.
                global::System.GC.KeepAlive (data);
            }
        }
    }
}
