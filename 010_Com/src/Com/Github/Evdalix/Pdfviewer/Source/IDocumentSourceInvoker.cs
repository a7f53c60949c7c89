/*
 * Lets managed code call a Java object that implements the Java DocumentSource interface through
 * IDocumentSource. CreateDocument turns its Context, PdfiumCore and string arguments into JNI
 * values and always invokes createDocument through virtual dispatch on the wrapped Java object. In
 * the other direction, the connector and n_ callback route Java calls on a managed IDocumentSource
 * implementation into its CreateDocument. The interface's Java name and this managed type are tied
 * together in one static member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source {
	/// <summary>
	/// Registered under the Java interface name, so the runtime can use this class as the managed
	/// wrapper for Java objects typed as DocumentSource.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/DocumentSource", DoNotGenerateAcw=true)]
	internal class IDocumentSourceInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {
		/// <summary>
		/// Lazily created delegate for createDocument callbacks, shared by every registration after
		/// the first.
		/// </summary>
		static Delegate? cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;

		static IntPtr java_class_ref {
			// Java handle of the interface class, taken from the shared member table.
			get { return _members_com_github_evdalix_pdfviewer_source_DocumentSource.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Directs the base object's member lookups to the DocumentSource interface table.
			get { return _members_com_github_evdalix_pdfviewer_source_DocumentSource; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The threshold properties report the interface's Java class and this invoker type.
			get { return _members_com_github_evdalix_pdfviewer_source_DocumentSource.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_source_DocumentSource.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java reference, because a Java interface cannot
		/// be instantiated; transfer decides whether the invoker takes over that reference.
		/// </summary>
		public IDocumentSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Connector that returns the delegate Java calls for createDocument on a managed
		/// implementation.
		/// </summary>
		private static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			// The delegate is made once and then reused.
			if (cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPLLL_L (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
			return cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		private static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// If BeginMarshalMethod fails, Java gets a null handle and no managed code runs.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;

			try {
				// __this is resolved as IDocumentSource, so the call reaches whatever managed
				// class implements the interface, not one fixed type.
				global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Shockwave.Pdfium.PdfiumCore? p1 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The ! marks only silence nullable warnings; a null Java argument arrives as
				// null.
				string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
				// The document returned by the implementation goes back to Java as a new local
				// reference.
				var __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (p0!, p1!, p2));
				return __ret;
			} catch (global::System.Exception __e) {
				// Exceptions are handed to the runtime hook instead of reaching native code, and
				// the result is null.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Closes the marshal scope opened above.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

#pragma warning disable 0169

		public unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context p0, global::Com.Shockwave.Pdfium.PdfiumCore p1, string p2)
		{
			// The string argument is copied into a Java string local reference, which is freed in
			// the finally block.
			var native_p2 = JNIEnv.NewString (p2);
			try {
				const string __id = "createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;";
				var __args = stackalloc JniArgumentValue [3];
				// Null managed arguments become null Java references.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// InvokeAbstractObjectMethod always dispatches virtually, so the wrapped Java
				// object's own createDocument runs whatever its concrete class is.
				var __rm = _members_com_github_evdalix_pdfviewer_source_DocumentSource.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Takes ownership of the returned reference and wraps it as a PdfDocument.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the temporary string and keeps p0 and p1 reachable until the Java call
				// returns.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

#pragma warning restore 0169

		/// <summary>
		/// Static table binding the Java interface path to this invoker type; every handle and
		/// method lookup here uses it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members_com_github_evdalix_pdfviewer_source_DocumentSource = new XAPeerMembers ("com/github/evdalix/pdfviewer/source/DocumentSource", typeof (IDocumentSourceInvoker));

		/// <summary>
		/// The explicit IJavaPeerable members forward to the base object.
		/// </summary>
		int global::Java.Interop.IJavaPeerable.JniIdentityHashCode {
			get { return base.JniIdentityHashCode; }
		}

		global::Java.Interop.JniObjectReference global::Java.Interop.IJavaPeerable.PeerReference {
			get { return base.PeerReference; }
		}

		void global::Java.Interop.IJavaPeerable.UnregisterFromRuntime ()
		{
			base.UnregisterFromRuntime ();
		}
	}
}
