/*
 * Exposes a Java PDF page view, a RelativeLayout subclass, to .NET and lets Java call back into
 * .NET overrides of the same methods. Each Java method appears twice. The public virtual managed
 * method packs its arguments into a stack-allocated JNI argument array and calls the Java method
 * through the shared _members table, using a name-plus-signature string. The static n_ method is
 * what Java reaches through the delegate returned by the Get...Handler method named in the
 * Register attribute; it finds the managed peer for the Java handle, converts the arguments, calls
 * the virtual managed method and turns the result back into a JNI value. The loaders for asset,
 * bytes, file, source, stream and Uri return a Configurator, while the other methods query page
 * data or move the view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;
using Android.Runtime;

namespace Com.Github.Evdalix.Pdfviewer {
	public partial class PDFView : global::Android.Widget.RelativeLayout {

		/// <summary>
		/// Runs when Java calls fromAsset on an object whose managed peer is this class or a
		/// subclass. It runs the managed method and returns its Configurator as a JNI local
		/// reference, or a zero handle if setup failed or an exception was raised.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_FromAsset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetName)
		{
			// BeginMarshalMethod prepares the thread's environment for managed code. When it
			// returns false, no managed code runs and Java receives a null reference.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			// Stays zero unless the managed call completes, so the exception path below returns a
			// null reference to Java.
			IntPtr __ret = default;
			try {
				// DoNotTransfer means the handle belongs to the Java caller, so the peer that is
				// looked up or created for it must not delete it.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a .NET string without taking the caller's reference.
				var assetName = JNIEnv.GetString (native_assetName, JniHandleOwnership.DoNotTransfer)!;
				// This is a virtual call, so an override in a managed subclass runs here.
				var __result = __this.FromAsset (assetName);
				// Makes a new local reference to the result's Java object, which becomes the value
				// Java receives.
				__ret = JNIEnv.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				// An exception must not unwind through the native JNI frame, so it is handed to
				// the runtime here instead of escaping.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				// Runs on every path, including after an exception, so the state set up by
				// BeginMarshalMethod is always undone.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		/// <summary>
		/// Register binds this method to Java's fromAsset with the given JNI signature. Its third
		/// argument names the static method that supplies the callback delegate for calls coming
		/// from Java.
		/// </summary>
		[Register ("fromAsset", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromAsset_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromAsset (string? assetName)
		{
			// Creates the Java string as a JNI local reference. The finally block deletes it
			// whether or not the call throws.
			var native_assetName = JNIEnv.NewString (assetName);
			try {
				// Holds one slot per Java parameter. Stack memory avoids a heap allocation and is
				// released when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_assetName);
				// The key is the Java method name and its JNI signature joined by a dot, so
				// overloads such as jumpTo (I)V and (IZ)V resolve to different Java methods.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromAsset.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, __args);
				// TransferLocalRef makes the wrapper own the local reference returned by the Java
				// call and release it. A zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_assetName);
			}
		}

		/// <summary>
		/// Lazily creates the delegate wrapping n_FromBytes_arrayB and keeps it in a static field.
		/// Later requests get the same instance, and the field keeps the delegate reachable while
		/// Java may still call it.
		/// </summary>
		static Delegate GetFromBytes_arrayBHandler ()
		{
			if (cb_fromBytes_FromBytes_arrayB_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_fromBytes_FromBytes_arrayB_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_FromBytes_arrayB);
			return cb_fromBytes_FromBytes_arrayB_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_FromBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java byte[] into a new managed array. A null Java array gives null,
				// which is still passed on below despite the null-forgiving operator.
				var bytes = (byte[]?) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
				var __result = __this.FromBytes (bytes!);
				__ret = JNIEnv.ToLocalJniHandle (__result);
				// Writes the override's changes to the managed copy back into the caller's Java
				// array, so edits made in place stay visible to Java.
				if (bytes is not null)
					JNIEnv.CopyArray (bytes, native_bytes);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("fromBytes", "([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromBytes_arrayBHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromBytes (byte[] bytes)
		{
			// Allocates a Java byte[] as a local reference and copies the managed bytes into it.
			// From here on the two arrays are separate copies until bytes are copied back.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromBytes.([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies any changes the Java method made into the caller's managed array, then
				// frees the local reference. Both steps are skipped when bytes is null.
				if (bytes is not null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				// Keeps the managed array reachable until the Java call and the copy-back have
				// finished.
				GC.KeepAlive (bytes);
			}
		}

		/// <summary>
		/// Same lazy caching as the other handler getters, here for the fromFile callback.
		/// </summary>
		static Delegate GetFromFile_Ljava_io_File_Handler ()
		{
			if (cb_fromFile_FromFile_Ljava_io_File__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_fromFile_FromFile_Ljava_io_File__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_FromFile_Ljava_io_File_);
			return cb_fromFile_FromFile_Ljava_io_File__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_FromFile_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming java.io.File handle in a managed File peer without taking
				// ownership of it.
				var file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer)!;
				var __result = __this.FromFile (file);
				__ret = JNIEnv.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("fromFile", "(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromFile_Ljava_io_File_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromFile (global::Java.IO.File? file)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null File is sent as a zero handle, which Java sees as null. Otherwise the
				// existing peer's handle is passed directly and no new reference is created.
				__args [0] = new JniArgumentValue (file is null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromFile.(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the File wrapper from being collected, and its handle released, before the
				// Java call returns.
				GC.KeepAlive (file);
			}
		}

		/// <summary>
		/// Caches the delegate for the fromSource callback, which takes one reference argument and
		/// returns a reference.
		/// </summary>
		static Delegate GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler ()
		{
			if (cb_fromSource_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_fromSource_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_);
			return cb_fromSource_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_docSource)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the managed IDocumentSource matching the Java handle, without taking
				// ownership.
				var docSource = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource> (native_docSource, JniHandleOwnership.DoNotTransfer)!;
				var __result = __this.FromSource (docSource);
				__ret = JNIEnv.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromSource (global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource? docSource)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface is cast to Java.Lang.Object to read its handle. An implementation
				// that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException.
				__args [0] = new JniArgumentValue (docSource == null ? IntPtr.Zero : ((global::Java.Lang.Object) docSource).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromSource.(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the source object reachable for the duration of the Java call.
				GC.KeepAlive (docSource);
			}
		}

		/// <summary>
		/// Caches the delegate for the fromStream callback.
		/// </summary>
		static Delegate GetFromStream_Ljava_io_InputStream_Handler ()
		{
			if (cb_fromStream_FromStream_Ljava_io_InputStream__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_fromStream_FromStream_Ljava_io_InputStream__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_FromStream_Ljava_io_InputStream_);
			return cb_fromStream_FromStream_Ljava_io_InputStream__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_FromStream_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stream)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// InputStreamInvoker presents the Java InputStream as a .NET Stream, so a managed
				// override reads it with ordinary Stream calls.
				var stream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_stream, JniHandleOwnership.DoNotTransfer)!;
				var __result = __this.FromStream (stream);
				__ret = JNIEnv.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("fromStream", "(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromStream_Ljava_io_InputStream_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? FromStream (global::System.IO.Stream? stream)
		{
			// InputStreamAdapter wraps the .NET Stream in a Java InputStream and returns a local
			// reference to it. Reads on the Java side are served from the managed stream.
			IntPtr native_stream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (stream);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_stream);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromStream.(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local reference created above, whether or not the Java call threw.
				JNIEnv.DeleteLocalRef (native_stream);
				// Keeps the managed Stream reachable until the Java call has returned.
				GC.KeepAlive (stream);
			}
		}

		/// <summary>
		/// Caches the delegate for the fromUri callback.
		/// </summary>
		static Delegate GetFromUri_Landroid_net_Uri_Handler ()
		{
			if (cb_fromUri_FromUri_Landroid_net_Uri__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ is null)
				cb_fromUri_FromUri_Landroid_net_Uri__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_FromUri_Landroid_net_Uri_);
			return cb_fromUri_FromUri_Landroid_net_Uri__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_FromUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Unlike the other loader callbacks, no null-forgiving operator is used here, so a
				// null Uri from Java is passed on as null.
				var uri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_uri, JniHandleOwnership.DoNotTransfer);
				var __result = __this.FromUri (uri);
				__ret = JNIEnv.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		/// <summary>
		/// Declared as returning a non-null Configurator, although the ! below only silences the
		/// compiler's nullable check. A null Java result therefore still comes back as null.
		/// </summary>
		[Register ("fromUri", "(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromUri_Landroid_net_Uri_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromUri (global::Android.Net.Uri? uri)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Uri becomes a zero handle. Otherwise the peer's own handle is passed
				// without making a new reference.
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromUri.(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (uri);
			}
		}

		/// <summary>
		/// Caches the delegate for getLinks, whose callback takes an int and returns a reference.
		/// </summary>
		static Delegate GetGetLinks_IHandler ()
		{
			if (cb_getLinks_GetLinks_I_Ljava_util_List_ is null)
				cb_getLinks_GetLinks_I_Ljava_util_List_ = new _JniMarshal_PPI_L (n_GetLinks_I);
			return cb_getLinks_GetLinks_I_Ljava_util_List_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetLinks_I (IntPtr jnienv, IntPtr native__this, int page)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __result = __this.GetLinks (page);
				// Turns the managed list of Link objects into a java.util.List local reference for
				// the Java caller.
				__ret = global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("getLinks", "(I)Ljava/util/List;", "GetGetLinks_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Link>? GetLinks (int page)
		{
			// The page index is passed unchanged, with no range check on this side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (page);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLinks.(I)Ljava/util/List;", this, __args);
			// JavaList wraps the returned java.util.List handle and takes over its local
			// reference. Element access goes through JNI and does not use a managed copy.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the delegate for getPageAtPositionOffset, whose callback takes a float and
		/// returns an int.
		/// </summary>
		static Delegate GetGetPageAtPositionOffset_FHandler ()
		{
			if (cb_getPageAtPositionOffset_GetPageAtPositionOffset_F_I is null)
				cb_getPageAtPositionOffset_GetPageAtPositionOffset_F_I = new _JniMarshal_PPF_I (n_GetPageAtPositionOffset_F);
			return cb_getPageAtPositionOffset_GetPageAtPositionOffset_F_I;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static int n_GetPageAtPositionOffset_F (IntPtr jnienv, IntPtr native__this, float positionOffset)
		{
			// If setup fails, Java receives the default 0, which is the same value it gets after
			// an exception below.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			int __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __result = __this.GetPageAtPositionOffset (positionOffset);
				// The int result crosses JNI as a primitive, so no handle is created for it.
				__ret = __result;
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("getPageAtPositionOffset", "(F)I", "GetGetPageAtPositionOffset_FHandler")]
		public virtual unsafe int GetPageAtPositionOffset (float positionOffset)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (positionOffset);
			// The Java int comes back directly, with no reference to release.
			var __result = _members.InstanceMethods.InvokeVirtualInt32Method ("getPageAtPositionOffset.(F)I", this, __args);
			return __result;
		}

		/// <summary>
		/// Caches the delegate for getPageSize, whose callback takes an int and returns a
		/// reference.
		/// </summary>
		static Delegate GetGetPageSize_IHandler ()
		{
			if (cb_getPageSize_GetPageSize_I_Lcom_shockwave_pdfium_util_SizeF_ is null)
				cb_getPageSize_GetPageSize_I_Lcom_shockwave_pdfium_util_SizeF_ = new _JniMarshal_PPI_L (n_GetPageSize_I);
			return cb_getPageSize_GetPageSize_I_Lcom_shockwave_pdfium_util_SizeF_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static IntPtr n_GetPageSize_I (IntPtr jnienv, IntPtr native__this, int pageIndex)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default;
			IntPtr __ret = default;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __result = __this.GetPageSize (pageIndex);
				// Makes a local reference to the SizeF result for Java. A null result gives a zero
				// handle.
				__ret = JNIEnv.ToLocalJniHandle (__result);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
			return __ret;
		}

		[Register ("getPageSize", "(I)Lcom/shockwave/pdfium/util/SizeF;", "GetGetPageSize_IHandler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF? GetPageSize (int pageIndex)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (pageIndex);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageSize.(I)Lcom/shockwave/pdfium/util/SizeF;", this, __args);
			// Wraps the returned SizeF object and takes over its local reference. A null result
			// becomes null.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the delegate for the one-argument jumpTo callback.
		/// </summary>
		static Delegate GetJumpTo_IHandler ()
		{
			if (cb_jumpTo_JumpTo_I_V is null)
				cb_jumpTo_JumpTo_I_V = new _JniMarshal_PPI_V (n_JumpTo_I);
			return cb_jumpTo_JumpTo_I_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_JumpTo_I (IntPtr jnienv, IntPtr native__this, int page)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.JumpTo (page);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		[Register ("jumpTo", "(I)V", "GetJumpTo_IHandler")]
		public virtual unsafe void JumpTo (int page)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (page);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("jumpTo.(I)V", this, __args);
		}

		/// <summary>
		/// The two-argument jumpTo has its own JNI signature, so it gets its own handler and cached
		/// delegate.
		/// </summary>
		static Delegate GetJumpTo_IZHandler ()
		{
			if (cb_jumpTo_JumpTo_IZ_V is null)
				cb_jumpTo_JumpTo_IZ_V = new _JniMarshal_PPIB_V (n_JumpTo_IZ);
			return cb_jumpTo_JumpTo_IZ_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_JumpTo_IZ (IntPtr jnienv, IntPtr native__this, int page, sbyte native_withAnimation)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// JNI passes a Java boolean as a byte, and any nonzero value is treated as true.
				var withAnimation = native_withAnimation != 0;
				__this.JumpTo (page, withAnimation);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		[Register ("jumpTo", "(IZ)V", "GetJumpTo_IZHandler")]
		public virtual unsafe void JumpTo (int page, bool withAnimation)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (page);
			// The bool is sent as a byte of 1 or 0, which is how the Z in the (IZ)V signature
			// carries a Java boolean.
			__args [1] = new JniArgumentValue ((sbyte) (withAnimation ? 1 : 0));
			_members.InstanceMethods.InvokeVirtualVoidMethod ("jumpTo.(IZ)V", this, __args);
		}

		/// <summary>
		/// Caches the delegate for loadPages, whose callback takes no arguments and returns
		/// nothing.
		/// </summary>
		static Delegate GetLoadPagesHandler ()
		{
			if (cb_loadPages_LoadPages_V is null)
				cb_loadPages_LoadPages_V = new _JniMarshal_PP_V (n_LoadPages);
			return cb_loadPages_LoadPages_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_LoadPages (IntPtr jnienv, IntPtr native__this)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.LoadPages ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		[Register ("loadPages", "()V", "GetLoadPagesHandler")]
		public virtual unsafe void LoadPages ()
		{
			// The method has no parameters, so a null argument pointer is passed instead of an
			// array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("loadPages.()V", this, null);
		}

		/// <summary>
		/// Caches the delegate for moveRelativeTo, whose callback takes two floats.
		/// </summary>
		static Delegate GetMoveRelativeTo_FFHandler ()
		{
			if (cb_moveRelativeTo_MoveRelativeTo_FF_V is null)
				cb_moveRelativeTo_MoveRelativeTo_FF_V = new _JniMarshal_PPFF_V (n_MoveRelativeTo_FF);
			return cb_moveRelativeTo_MoveRelativeTo_FF_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_MoveRelativeTo_FF (IntPtr jnienv, IntPtr native__this, float dx, float dy)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.MoveRelativeTo (dx, dy);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		[Register ("moveRelativeTo", "(FF)V", "GetMoveRelativeTo_FFHandler")]
		public virtual unsafe void MoveRelativeTo (float dx, float dy)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The slots must follow the (FF) signature order: dx in slot 0 and dy in slot 1.
			__args [0] = new JniArgumentValue (dx);
			__args [1] = new JniArgumentValue (dy);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("moveRelativeTo.(FF)V", this, __args);
		}

		/// <summary>
		/// Caches the delegate for the two-argument moveTo overload.
		/// </summary>
		static Delegate GetMoveTo_FFHandler ()
		{
			if (cb_moveTo_MoveTo_FF_V is null)
				cb_moveTo_MoveTo_FF_V = new _JniMarshal_PPFF_V (n_MoveTo_FF);
			return cb_moveTo_MoveTo_FF_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_MoveTo_FF (IntPtr jnienv, IntPtr native__this, float offsetX, float offsetY)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.MoveTo (offsetX, offsetY);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		[Register ("moveTo", "(FF)V", "GetMoveTo_FFHandler")]
		public virtual unsafe void MoveTo (float offsetX, float offsetY)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (offsetX);
			__args [1] = new JniArgumentValue (offsetY);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("moveTo.(FF)V", this, __args);
		}

		/// <summary>
		/// The three-argument moveTo has the separate signature (FFZ)V, so its handler and cached
		/// delegate differ from those of the (FF)V overload.
		/// </summary>
		static Delegate GetMoveTo_FFZHandler ()
		{
			if (cb_moveTo_MoveTo_FFZ_V is null)
				cb_moveTo_MoveTo_FFZ_V = new _JniMarshal_PPFFB_V (n_MoveTo_FFZ);
			return cb_moveTo_MoveTo_FFZ_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_MoveTo_FFZ (IntPtr jnienv, IntPtr native__this, float offsetX, float offsetY, sbyte native_moveHandle)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Any nonzero byte from Java becomes true.
				var moveHandle = native_moveHandle != 0;
				__this.MoveTo (offsetX, offsetY, moveHandle);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		[Register ("moveTo", "(FFZ)V", "GetMoveTo_FFZHandler")]
		public virtual unsafe void MoveTo (float offsetX, float offsetY, bool moveHandle)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (offsetX);
			__args [1] = new JniArgumentValue (offsetY);
			// The bool is sent as 1 or 0 in the third slot, matching the Z at the end of the
			// signature.
			__args [2] = new JniArgumentValue ((sbyte) (moveHandle ? 1 : 0));
			_members.InstanceMethods.InvokeVirtualVoidMethod ("moveTo.(FFZ)V", this, __args);
		}

		/// <summary>
		/// Lazily creates the delegate for the onBitmapRendered callback, which takes a PagePart
		/// and returns nothing. Later calls return the same cached instance.
		/// </summary>
		static Delegate GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler ()
		{
			if (cb_onBitmapRendered_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart__V is null)
				cb_onBitmapRendered_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart__V = new _JniMarshal_PPL_V (n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_);
			return cb_onBitmapRendered_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart__V;
		}
	}
}
