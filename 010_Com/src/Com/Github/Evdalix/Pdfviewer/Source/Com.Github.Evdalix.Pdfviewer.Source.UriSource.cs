/*
 * Wraps the Java class UriSource, an IDocumentSource built from an android.net.Uri, so managed
 * code can create it and ask it to open a PdfDocument from a Context, a PdfiumCore and a password.
 * The constructor creates the Java object from the Uri through the shared static _members table.
 * CreateDocument converts the password into a Java string, calls Java's createDocument and wraps
 * the returned document. When a managed subclass overrides CreateDocument, Java reaches it through
 * n_CreateDocument, which converts the native arguments back to managed objects and returns the
 * result as a new local reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='UriSource']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/UriSource", DoNotGenerateAcw=true)]
	public partial class UriSource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {
		/// <summary>
		/// Lookup table shared by the constructor and CreateDocument to resolve the Java UriSource
		/// class and its members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/source/UriSource", typeof (UriSource));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java UriSource; transfer says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected UriSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/net/Uri;)V", "")]
		public unsafe UriSource (global::Android.Net.Uri? uri)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null uri is passed to Java as a null reference; whether that is accepted is up
				// to the Java constructor.
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/net/Uri;)V", GetType (), __args);
				// The wrapper takes ownership of the new object's local reference and binds it as
				// its Handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/net/Uri;)V", this, __args);
			} finally {
				// Keeps the Uri wrapper reachable until both JNI calls have used its handle.
				GC.KeepAlive (uri);
			}
		}

		static Delegate? cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter through the name in CreateDocument's Register attribute
		/// and keeps the delegate cached in the static field.
		/// </summary>
		static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			if (cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ == null)
				cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ = new _JniMarshal_PPLLL_L (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
			return cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return IntPtr.Zero;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Source.UriSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.UriSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				global::Com.Shockwave.Pdfium.PdfiumCore? core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, JniHandleOwnership.DoNotTransfer);
				// The Java string is copied into a managed string without taking over the caller's
				// reference.
				string? password = Android.Runtime.JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
				// The null-forgiving operators only silence warnings; null core or password values
				// from Java are still passed through.
				global::Com.Shockwave.Pdfium.PdfDocument? __ret = __this.CreateDocument (context, core!, password!);
				// The result is returned to Java as a new local reference; a null document becomes
				// a null reference.
				return JNIEnv.ToLocalJniHandle (__ret);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
				// After a managed exception, Java receives a null document.
				return IntPtr.Zero;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

#pragma warning restore 0169

		[global::Android.Runtime.Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Shockwave.Pdfium.PdfDocument? CreateDocument (global::Android.Content.Context? context, global::Com.Shockwave.Pdfium.PdfiumCore? core, string? password)
		{
			// The password is copied into a new Java string whose local reference this method owns
			// and must delete.
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (core == null ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
				__args [2] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				// TransferLocalRef lets the wrapper lookup take over the returned reference, so no
				// local reference is left behind; a null Java result gives a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the password string reference even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_password);
				// Context and core stay reachable until the JNI call has finished using their
				// handles.
				GC.KeepAlive (context);
				GC.KeepAlive (core);
			}
		}

	}
}
