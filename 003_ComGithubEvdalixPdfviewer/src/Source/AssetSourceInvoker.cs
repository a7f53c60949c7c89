/*
 * Wraps a Java AssetSource object so managed code can build one from an asset name and ask it to
 * open a PdfDocument through a PdfiumCore. The public constructor creates the Java object and
 * binds its handle to this wrapper. CreateDocument turns its arguments into JNI values and calls
 * the Java createDocument method. When Java calls createDocument on an object whose managed type
 * overrides it, the runtime gets the cached delegate from the handler getter and enters
 * n_CreateDocument…, which wraps the handles and calls the managed method. Every one of these
 * paths looks up members through the static _members description.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='AssetSource']"
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/source/AssetSource", DoNotGenerateAcw=true)]
    public class AssetSource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource
    {

        /// <summary>
        /// Raw JNI handle of the Java class, resolved through _members and not stored separately;
        /// ThresholdClass returns it to the base object.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// One static description of the Java class, keyed by its JNI name. The constructor,
        /// CreateDocument and class_ref all resolve members through it, so the name must match the
        /// Java class exactly or lookups fail.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/github/evdalix/pdfviewer/source/AssetSource", typeof (AssetSource));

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
        /// Wraps an existing Java reference and creates no new Java object; GetObject relies on it
        /// to turn a handle that came back from Java into an AssetSource, and transfer says whether
        /// the wrapper takes over that reference.
        /// </summary>
        protected AssetSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached callback delegate; it stays null until the handler getter first runs and is
        /// reused after that.
        /// </summary>
        static Delegate cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on CreateDocument names this method, so the runtime calls it to
        /// obtain the callback; it builds the delegate only once.
        /// </summary>
        static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
        {
            if (cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == null)
                cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
            return cb_createDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
        }

        /// <summary>
        /// Runs when Java calls createDocument on an object backed by this managed type. Each
        /// incoming handle is wrapped with DoNotTransfer because the references still belong to the
        /// Java caller, and the managed result goes back as a new local JNI reference.
        /// </summary>
        static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
        {
            global::Com.Github.Evdalix.Pdfviewer.Source.AssetSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.AssetSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
            global::Com.Shockwave.Pdfium.PdfiumCore core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, JniHandleOwnership.DoNotTransfer);
            string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (context, core, password));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='AssetSource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
        [Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context context, global::Com.Shockwave.Pdfium.PdfiumCore core, string password)
        {
            // Method name plus full JNI signature, including the PdfDocument return type; if it
            // differs from the Java method in any part, the lookup fails.
            const string __id = "createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;";
            // Copies the password into a new Java string; its local reference is freed in the
            // finally block, even if the call throws.
            IntPtr native_password = JNIEnv.NewString (password);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // A null managed argument is passed as a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((core == null) ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
                __args [2] = new JniArgumentValue (native_password);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which
                // becomes responsible for releasing it.
                return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps context and core reachable until the Java call has returned, so their
                // handles stay valid for the whole time Java uses them.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (core);
                JNIEnv.DeleteLocalRef (native_password);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='AssetSource']/constructor[@name='AssetSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe AssetSource (string assetName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this object is already bound to a Java instance, so creating
            // another one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_assetName = JNIEnv.NewString (assetName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_assetName);
                // Creation happens in three steps that must stay in this order:
                // StartCreateInstance makes the Java object for the runtime type from GetType(),
                // SetHandle binds its local reference to this wrapper, and FinishCreateInstance
                // completes construction with the same signature and arguments.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
            } finally {
                // Frees the temporary Java string for the asset name once the constructor has run
                // or failed.
                JNIEnv.DeleteLocalRef (native_assetName);
            }
        }

    }
}
