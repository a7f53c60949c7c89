/*
 * Wraps the Java ByteArraySource class so .NET code can build it from a byte array and ask it to
 * open a PDF document. The constructor copies the managed bytes into a new Java array, creates the
 * Java peer from that array and copies the array back afterwards. CreateDocument turns a Context,
 * a PdfiumCore and a password string into JNI arguments, calls the Java createDocument and wraps
 * the returned PdfDocument. When a managed subclass overrides CreateDocument, Java reaches that
 * override through the delegate returned by the connector method. All of this shares the static
 * _members table bound to the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Source {
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/source/ByteArraySource", DoNotGenerateAcw=true)]
	public class ByteArraySource : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource {
		/// <summary>
		/// Cached callback delegate for createDocument; it stays null until the connector method
		/// first runs and is then reused on each later call.
		/// </summary>
		static Delegate? cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='ByteArraySource']"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1810:Initialize reference type static fields inline", Justification = "Android.Runtime.JNINativeWrapper.Create() can throw an exception.")]
		internal new static nint class_ref {
			// Reads the Java class handle from the shared _members table instead of looking the
			// class up on each access.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the member table for this Java class, so its field and
		/// method lookups resolve against ByteArraySource.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and managed type of this
		/// binding, marking where it sits in the type hierarchy for the base object's dispatch
		/// decisions.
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
		/// Lets the runtime wrap a Java instance that already exists; transfer tells the wrapper
		/// whether it takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ByteArraySource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='ByteArraySource']/constructor[@name='ByteArraySource' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe ByteArraySource (byte[] data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means a Java instance is already attached to this
			// managed peer, so building a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed bytes into a fresh Java byte[] held as a local reference, which
			// is passed to the constructor and freed in the finally block.
			var native_data = JNIEnv.NewArray (data);

			try {
				const string __id = "([B)V";
				// Room for one argument, matching the "([B)V" signature of a constructor that
				// takes one byte array and returns void.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				// For a managed subclass, StartCreateInstance only allocates the subclass's Java
				// object and FinishCreateInstance then runs the constructor on it. For
				// ByteArraySource itself, the object is fully built here. In both cases the two
				// calls must stay paired and in this order, with SetHandle between them.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef makes this wrapper own the returned local reference, so no
				// separate release of it is needed here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even when construction throws: any change Java made to the array is copied
				// back into data, then the local reference to the Java array is freed. With null
				// data both steps are skipped.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the copy-back has finished.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Connector named in CreateDocument's Register attribute; the runtime calls it when it
		/// binds a managed override of createDocument and gets the delegate that Java will invoke.
		/// </summary>
		private static Delegate GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler ()
		{
			// Builds the delegate around the n_ callback only on the first call, so later
			// registrations reuse one instance.
			if (cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPLLL_L (n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_);
			return cb_createDocument_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		private static IntPtr n_CreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_core, IntPtr native_password)
		{
			// Entry point for Java calls to createDocument on a managed subclass. If
			// BeginMarshalMethod fails, a null handle is returned and no managed code runs.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;

			try {
				// Each incoming handle becomes its managed wrapper without taking ownership, since
				// the references belong to the Java caller. The ! marks only silence nullable
				// warnings and do not check for null.
				global::Com.Github.Evdalix.Pdfviewer.Source.ByteArraySource __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.ByteArraySource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Com.Shockwave.Pdfium.PdfiumCore? core = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (native_core, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string? password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
				// The managed result is turned into a new local reference, which Java receives as
				// the return value of createDocument.
				var __ret = JNIEnv.ToLocalJniHandle (__this.CreateDocument (context!, core!, password));
				return __ret;
			} catch (global::System.Exception __e) {
				// Managed exceptions go to the runtime's unhandled-exception hook instead of
				// crossing into native code, and Java gets a null result.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default;
			} finally {
				// Closes the marshal scope opened by BeginMarshalMethod, on both the normal path
				// and the exception path.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

#pragma warning disable 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/class[@name='ByteArraySource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context context, global::Com.Shockwave.Pdfium.PdfiumCore core, string password)
		{
			// The password becomes a new Java string held as a local reference until the finally
			// block frees it.
			var native_password = JNIEnv.NewString (password);
			try {
				const string __id = "createDocument.(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;";
				var __args = stackalloc JniArgumentValue [3];
				// A null context or core is passed as a null Java reference, not as a wrapper with
				// an empty handle.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (core == null ? IntPtr.Zero : ((global::Java.Lang.Object) core).Handle);
				__args [2] = new JniArgumentValue (native_password);
				// Dispatches virtually when this object is exactly ByteArraySource, and
				// non-virtually for a managed subclass. As a result, base.CreateDocument inside an
				// override reaches the Java code instead of calling the override again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference and yields the managed
				// PdfDocument wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the password string and keeps context and core reachable until the JNI
				// call has returned, so their handles stay valid during it.
				JNIEnv.DeleteLocalRef (native_password);
				GC.KeepAlive (context);
				GC.KeepAlive (core);
			}
		}

#pragma warning restore 0169

		/// <summary>
		/// Static member table keyed by the Java class path and this managed type; class_ref, the
		/// threshold properties, the constructor and CreateDocument all resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/source/ByteArraySource", typeof (ByteArraySource));
		/// <summary>
		/// The explicit IJavaPeerable members only forward to the base object's versions.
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
