/*
 * Binds the Java InputStreamSource class so a PDF can be read from a .NET Stream. The constructor
 * wraps the Stream in a Java InputStream adapter, passes that adapter to the Java constructor and
 * then drops its own local reference to it. CreateDocument marshals a Context, a PdfiumCore and a
 * password into a JNI call to createDocument and returns the wrapped PdfDocument. Managed
 * subclasses that override CreateDocument are reached from Java through the cached delegate and
 * the n_ callback. The static _members table is shared across the class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source {
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/InputStreamSource", DoNotGenerateAcw=true)]
	public class InputStreamSource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {
		/// <summary>
		/// Callback delegate for createDocument; filled on the first connector call and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='InputStreamSource']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1810:Initialize reference type static fields inline", Justification = "Android.Runtime.JNINativeWrapper.Create() can throw an exception.")]
		internal new static nint class_ref {
			// Returns the Java class handle kept in the shared member table.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base object resolve members against the InputStreamSource Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type of this binding,
		/// so the base object can tell a managed subclass apart from it.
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
		/// Called by the runtime to wrap an existing Java InputStreamSource; transfer says whether
		/// the reference passes to this wrapper.
		/// </summary>
		protected InputStreamSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='InputStreamSource']/constructor[@name='InputStreamSource' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe InputStreamSource (global::System.IO.Stream inputStream)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java side already exists, so no second Java object is
			// built.
			if (Handle != IntPtr.Zero)
				return;

			// Wraps the managed Stream as a Java InputStream and yields a local reference to that
			// adapter for the constructor argument.
			var native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);

			try {
				// The signature names a constructor taking one java.io.InputStream and returning
				// void.
				const string __id = "(Ljava/io/InputStream;)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inputStream);
				// For a managed subclass, StartCreateInstance allocates the Java object and
				// FinishCreateInstance runs its constructor; for this class itself, construction
				// happens here. SetHandle must stay between the two calls.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The wrapper takes over the local reference to the new Java object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees only this method's local reference to the adapter, even if construction
				// threw. The Java object is not affected if Java code kept its own reference to
				// it.
				JNIEnv.DeleteLocalRef (native_inputStream);
				// Keeps inputStream reachable until construction has finished.
				GC.KeepAlive (inputStream);
			}
		}

		/// <summary>
		/// Connector named by CreateDocument's Register attribute; the runtime calls it to get the
		/// delegate for a managed override.
		/// </summary>
		private static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			// Built only once, then returned from the static cache.
			if (cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPLLL_L (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
			return cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		private static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
		{
			// Java calls this for createDocument on a managed subclass; a failed
			// BeginMarshalMethod returns a null handle without running managed code.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;

			try {
				// Handles are wrapped without taking ownership, since they belong to the Java
				// caller; the ! marks do not check for null.
				global::Com.Github.Evdalix.Pdfviewer.Source.InputStreamSource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.InputStreamSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Shockwave.Pdfium.PdfiumCore? core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
				// The override's result is converted into a new local reference that Java
				// receives.
				var __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (context!, core!, password));
				return __ret;
			} catch (global::System.Exception __e) {
				// Exceptions from the override are reported to the runtime instead of reaching
				// native code, and Java receives null.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Ends the marshal scope on both the normal path and the exception path.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

#pragma warning disable 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='InputStreamSource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context context, global::Com.Shockwave.Pdfium.PdfiumCore core, string password)
		{
			// The password is copied into a Java string local reference, which the finally block
			// frees.
			var native_password = JNIEnv.NewString (password);
			try {
				const string __id = "createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;";
				var __args = stackalloc JniArgumentValue [3];
				// A null context or core is sent as a null Java reference.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (core == null ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
				__args [2] = new JniArgumentValue (native_password);
				// Uses virtual dispatch when this object is exactly InputStreamSource and a
				// non-virtual call for a managed subclass. As a result, base.CreateDocument from
				// an override runs the Java method instead of looping back.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and hands back the managed
				// PdfDocument.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the password string and keeps context and core alive until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_password);
				GC.KeepAlive (context);
				GC.KeepAlive (core);
			}
		}

#pragma warning restore 0169

		/// <summary>
		/// Member table for the InputStreamSource Java class, used by every handle and method
		/// lookup in the class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/source/InputStreamSource", typeof (InputStreamSource));
		/// <summary>
		/// The explicit IJavaPeerable members just call the base object's versions.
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
