/*
 * Binds the Java FileSource class so a PDF can be opened from a Java File. The constructor passes
 * the file's handle to the Java constructor and attaches the resulting Java object to this
 * wrapper. CreateDocument marshals a Context, a PdfiumCore and a password into a JNI call to
 * createDocument and wraps the PdfDocument it returns. For a managed subclass that overrides
 * CreateDocument, a cached delegate built around the n_ callback carries Java calls back into
 * managed code. Every lookup goes through the static _members table bound to the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source {
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/FileSource", DoNotGenerateAcw=true)]
	public class FileSource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {
		/// <summary>
		/// Holds the createDocument callback delegate; null until the connector first runs, then
		/// shared by later registrations.
		/// </summary>
		static Delegate? cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='FileSource']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1810:Initialize reference type static fields inline", Justification = "Android.Runtime.JNINativeWrapper.Create() can throw an exception.")]
		internal new static nint class_ref {
			// Gives the Java class handle from the shared _members table.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base object's member lookups at the FileSource Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These two properties report the Java class and managed type this binding represents,
		/// which the base object uses to place a subclass relative to it.
		/// </summary>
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
		/// Used when the runtime wraps a Java FileSource that already exists; transfer says who
		/// owns the incoming reference.
		/// </summary>
		protected FileSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='FileSource']/constructor[@name='FileSource' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/io/File;)V", "")]
		public unsafe FileSource (global::Java.IO.File file)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached, for example when this managed peer is being
			// made for an existing Java object, no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Unlike the byte-array and stream variants, no temporary JNI reference is made for
			// the argument, so the finally block only needs the keep-alive.
			try {
				const string __id = "(Ljava/io/File;)V";
				var __args = stackalloc JniArgumentValue [1];
				// A null file is sent as a null Java reference; otherwise the File wrapper's
				// existing handle is passed directly.
				__args [0] = new JniArgumentValue (file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				// For a managed subclass the Java object is allocated here and constructed in
				// FinishCreateInstance; for FileSource itself it is constructed here. SetHandle
				// sits between the two calls and must keep that place.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes ownership of the new object's local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps file reachable until construction ends, so its handle cannot be released
				// while Java is still using it.
				GC.KeepAlive (file);
			}
		}

		/// <summary>
		/// Connector that the Register attribute on CreateDocument names; the runtime calls it to
		/// obtain the delegate Java invokes for a managed override.
		/// </summary>
		private static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			// Creates the delegate once and caches it in the static field.
			if (cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPLLL_L (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
			return cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		private static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
		{
			// Java calls this for createDocument on a managed FileSource subclass. If marshaling
			// cannot start, it returns a null handle and runs no managed code.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;

			try {
				// Handles are wrapped without ownership because the Java caller keeps them; the !
				// marks suppress nullable warnings only and do not test for null.
				global::Com.Github.Evdalix.Pdfviewer.Source.FileSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.FileSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Shockwave.Pdfium.PdfiumCore? core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
				// Converts the returned document into a fresh local reference for Java to receive
				// as the result.
				var __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (context!, core!, password));
				return __ret;
			} catch (global::System.Exception __e) {
				// An exception thrown by the override is reported through the runtime hook instead
				// of unwinding into native code, and Java gets null.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Ends the marshal scope on every path that passed BeginMarshalMethod.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

#pragma warning disable 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='FileSource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context context, global::Com.Shockwave.Pdfium.PdfiumCore core, string password)
		{
			// Creates a Java string local reference for the password; the finally block frees it.
			var native_password = JNIEnv.NewString (password);
			try {
				const string __id = "createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;";
				var __args = stackalloc JniArgumentValue [3];
				// Null context or core become null Java references.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (core == null ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
				__args [2] = new JniArgumentValue (native_password);
				// Virtual dispatch is used only when the runtime type is FileSource itself. A
				// managed subclass gets a non-virtual call to the Java method, which keeps
				// base.CreateDocument from re-entering its own override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Adopts the returned local reference and gives back the managed PdfDocument for
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the password string and holds context and core alive through the JNI call.
				JNIEnv.DeleteLocalRef (native_password);
				GC.KeepAlive (context);
				GC.KeepAlive (core);
			}
		}

#pragma warning restore 0169

		/// <summary>
		/// Member table for the FileSource Java class and managed type, shared by all static and
		/// instance members above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/source/FileSource", typeof (FileSource));
		/// <summary>
		/// These explicit IJavaPeerable members delegate straight to the base object.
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
