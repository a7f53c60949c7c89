/*
 * Exposes a Java PDF object to C# by forwarding each managed call across JNI and wrapping whatever
 * comes back. Each public method packs its arguments into a stack-allocated JniArgumentValue array
 * and invokes the Java method named by a name-plus-descriptor string through the shared _members
 * table. It then turns the result into a managed wrapper, list, array or primitive. Each virtual
 * method is paired with a cached delegate, a handler getter and an n_ callback, so that when Java
 * calls that method on a managed subclass the call is routed back into the C# override. Wrapper
 * and array arguments are held alive with GC.KeepAlive until the Java call returns, and temporary
 * Java strings and arrays are released in finally blocks.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Com.Shockwave.Pdfium.Util;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Shockwave.Pdfium {

// Metadata.xml XPath class reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']"
[Register("com/shockwave/pdfium/PdfiumCore", DoNotGenerateAcw=true)]
public class PdfiumCore : global::Java.Lang.Object {

	/// <summary>
	/// Returns the JNI class reference that _members resolved for com/shockwave/pdfium/PdfiumCore;
	/// ThresholdClass below returns the very same handle, so both always agree.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Single member table shared by every instance and by the static method. It resolves the Java
	/// class by the JNI name given here, and every call below looks up its Java method through it
	/// by a name-and-descriptor string. Changing the class string would make every one of those
	/// lookups target a different Java class.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfiumCore", typeof (PdfiumCore));

	/// <summary>
	/// Hands the Java.Lang.Object base this class's member table instead of the base table, so
	/// member lookups made through the base resolve against PdfiumCore's Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Both threshold values are read from _members, so the Java class handle and the managed type
	/// the base class compares against always match the class named in the _members initializer.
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
	/// Wraps a Java object reference that already exists instead of creating a new one; transfer
	/// says whether the new wrapper takes ownership of that reference or leaves it with the caller.
	/// </summary>
	protected PdfiumCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/constructor[@name='PdfiumCore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register (".ctor", "(Landroid/content/Context;)V", "")]
	public unsafe PdfiumCore (global::Android.Content.Context? ctx)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call leaves Handle at zero, so a non-zero handle here means a Java peer is
		// already attached to this instance. In that case no second Java object is created and ctx
		// is ignored.
		if (Handle != IntPtr.Zero)
			return;

		// Creation runs in two steps. StartCreateInstance allocates the Java object for GetType(),
		// which may be a managed subclass rather than PdfiumCore itself. FinishCreateInstance then
		// runs the Java constructor matching (Landroid/content/Context;)V with the same argument
		// array.
		try {
			// One slot for the single Context argument; stackalloc places it on the stack, so the
			// array lives only for this call and needs no cleanup.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null ctx is sent as IntPtr.Zero, which Java receives as a null reference;
			// otherwise the Context wrapper's JNI handle is passed.
			__args [0] = new JniArgumentValue ((ctx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctx).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			// The handle is attached before FinishCreateInstance, so the peer is already set up
			// while the Java constructor runs. TransferLocalRef makes this wrapper own the local
			// reference returned by StartCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		} finally {
			// Keeps the ctx wrapper reachable until both creation calls are done, so its Java
			// reference cannot be released while Java may still be reading the argument.
			global::System.GC.KeepAlive (ctx);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Cached delegate for the closeDocument callback: null until the handler getter first runs,
	/// then reused for every later request. The static field keeps the delegate reachable for as
	/// long as the type is loaded.
	/// </summary>
	static Delegate? cb_closeDocument_CloseDocument_Lcom_shockwave_pdfium_PdfDocument__V;
#pragma warning restore 0169

	/// <summary>
	/// Handler getter named as the third string in CloseDocument's Register attribute. The runtime
	/// calls it to get the delegate it binds to Java's closeDocument when a managed subclass
	/// overrides CloseDocument. Renaming this method without updating that attribute string breaks
	/// the binding.
	/// </summary>
	static Delegate GetCloseDocument_Lcom_shockwave_pdfium_PdfDocument_Handler ()
	{
		// Built lazily on first request. The delegate type must accept exactly the parameters of
		// n_CloseDocument: the JNI environment, the receiver and one object reference, with no
		// result.
		if (cb_closeDocument_CloseDocument_Lcom_shockwave_pdfium_PdfDocument__V is null)
			cb_closeDocument_CloseDocument_Lcom_shockwave_pdfium_PdfDocument__V = new _JniMarshal_PPL_V (n_CloseDocument_Lcom_shockwave_pdfium_PdfDocument_);
		return cb_closeDocument_CloseDocument_Lcom_shockwave_pdfium_PdfDocument__V;
	}

	/// <summary>
	/// Entry point Java reaches when closeDocument is called on a managed subclass. It turns the
	/// raw JNI references back into wrappers and calls the virtual CloseDocument, so the C#
	/// override runs instead of the Java method.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_CloseDocument_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
	{
		// If the marshaling scope cannot be entered, the callback returns at once without touching
		// managed code.
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return;

		try {
			// DoNotTransfer is used because the incoming references belong to the Java caller for
			// this call only; the wrappers neither own nor delete them. A null native_doc produces
			// a null doc despite the null-forgiving operator.
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			__this.CloseDocument (doc);
		} catch (global::System.Exception __e) {
			// Any exception from the override is handed to the runtime here rather than left to
			// unwind through the native caller's frame.
			__r.OnUserUnhandledException (ref __envp, __e);
		} finally {
			// EndMarshalMethod runs on every path, the exception path included, and closes the
			// scope opened by BeginMarshalMethod.
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	/// <summary>
	/// Cached delegate for the getDocumentMeta callback, created the first time its handler getter
	/// is asked for it.
	/// </summary>
	static Delegate? cb_getDocumentMeta_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument__Lcom_shockwave_pdfium_PdfDocument_Meta_;

	/// <summary>
	/// Handler getter referenced by GetDocumentMeta's Register attribute; it returns the one cached
	/// delegate that points at n_GetDocumentMeta.
	/// </summary>
	static Delegate GetGetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_Handler ()
	{
		if (cb_getDocumentMeta_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument__Lcom_shockwave_pdfium_PdfDocument_Meta_ is null)
			cb_getDocumentMeta_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument__Lcom_shockwave_pdfium_PdfDocument_Meta_ = new _JniMarshal_PPL_L (n_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_);
		return cb_getDocumentMeta_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument__Lcom_shockwave_pdfium_PdfDocument_Meta_;
	}

	/// <summary>
	/// Routes Java's getDocumentMeta on a managed subclass to the C# override and returns its Meta
	/// result as a new local reference, which the Java caller then owns.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle makes a fresh local reference to the Java object behind the
			// returned Meta wrapper; a null Meta becomes IntPtr.Zero.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetDocumentMeta (doc));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			// default for IntPtr is IntPtr.Zero, so after an exception Java receives a null Meta
			// instead of a thrown exception.
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='closeDocument' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
	[Register ("closeDocument", "(Lcom/shockwave/pdfium/PdfDocument;)V", "GetCloseDocument_Lcom_shockwave_pdfium_PdfDocument_Handler")]
	public virtual unsafe void CloseDocument (global::Com.Shockwave.Pdfium.PdfDocument? doc)
	{
		// Sends doc as the only argument and invokes closeDocument through
		// InvokeVirtualVoidMethod; there is no result to convert.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			// The lookup key is the Java method name, a dot, then the JNI descriptor. It must
			// match the Java method exactly: here one PdfDocument argument (L...;) and a void
			// return (V).
			_members.InstanceMethods.InvokeVirtualVoidMethod ("closeDocument.(Lcom/shockwave/pdfium/PdfDocument;)V", this, __args);
		} finally {
			// Keeps doc reachable until closeDocument returns, so its Java reference cannot be
			// freed by the collector in the middle of the call.
			global::System.GC.KeepAlive (doc);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getDocumentMeta' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
	[Register ("getDocumentMeta", "(Lcom/shockwave/pdfium/PdfDocument;)Lcom/shockwave/pdfium/PdfDocument$Meta;", "GetGetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_Handler")]
	public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Meta? GetDocumentMeta (global::Com.Shockwave.Pdfium.PdfDocument? doc)
	{
		// Same one-argument layout as CloseDocument, but the call returns an object reference that
		// has to be wrapped.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			// The descriptor's return type PdfDocument$Meta is the JNI spelling of the nested Meta
			// class, which maps to PdfDocument.Meta on the C# side.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDocumentMeta.(Lcom/shockwave/pdfium/PdfDocument;)Lcom/shockwave/pdfium/PdfDocument$Meta;", this, __args);
			// TransferLocalRef makes the new Meta wrapper take over the local reference returned
			// by the call; a null reference from Java gives a null result.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getNumFd' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
	[Register ("getNumFd", "(Landroid/os/ParcelFileDescriptor;)I", "")]
	public static unsafe int GetNumFd (global::Android.OS.ParcelFileDescriptor? fdObj)
	{
		// Static call: it has no receiver and no handler getter, so a C# subclass cannot override
		// it. The int result passes straight through, and a null fdObj reaches Java as null.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((fdObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fdObj).Handle);
			// StaticMethods resolves the key against the class itself, so no PdfiumCore instance
			// is needed to call GetNumFd.
			return _members.StaticMethods.InvokeInt32Method ("getNumFd.(Landroid/os/ParcelFileDescriptor;)I", __args);
		} finally {
			global::System.GC.KeepAlive (fdObj);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageCount callback, built on first request and then reused.
	/// </summary>
	static Delegate? cb_getPageCount_GetPageCount_Lcom_shockwave_pdfium_PdfDocument__I;

	/// <summary>
	/// Handler getter named in GetPageCount's Register attribute; it creates the delegate over
	/// n_GetPageCount once and hands back the same instance afterward.
	/// </summary>
	static Delegate GetGetPageCount_Lcom_shockwave_pdfium_PdfDocument_Handler ()
	{
		if (cb_getPageCount_GetPageCount_Lcom_shockwave_pdfium_PdfDocument__I is null)
			cb_getPageCount_GetPageCount_Lcom_shockwave_pdfium_PdfDocument__I = new _JniMarshal_PPL_I (n_GetPageCount_Lcom_shockwave_pdfium_PdfDocument_);
		return cb_getPageCount_GetPageCount_Lcom_shockwave_pdfium_PdfDocument__I;
	}

	/// <summary>
	/// Lets Java's getPageCount reach a C# override. The int result crosses JNI unchanged, so no
	/// reference has to be created for the return.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static int n_GetPageCount_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPageCount (doc);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			// When the override throws, Java receives 0, the same value an empty document would
			// report.
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageHeight callback; it stays null until the first request.
	/// </summary>
	static Delegate? cb_getPageHeight_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I_I;

	/// <summary>
	/// Handler getter referenced by GetPageHeight's Register attribute; it supplies the delegate
	/// bound to n_GetPageHeight.
	/// </summary>
	static Delegate GetGetPageHeight_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_getPageHeight_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I_I is null)
			cb_getPageHeight_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I_I = new _JniMarshal_PPLI_I (n_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_getPageHeight_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I_I;
	}

	/// <summary>
	/// Receives the page index as a plain int alongside the document reference and passes it to the
	/// override unchanged; no range check is made here.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static int n_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPageHeight (doc, index);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			// Returns 0 as the height when the override throws.
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageHeightPoint callback, kept separate from the getPageHeight
	/// one because each Java method binds its own delegate.
	/// </summary>
	static Delegate? cb_getPageHeightPoint_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I_I;

	/// <summary>
	/// Handler getter named in GetPageHeightPoint's Register attribute; it lazily creates and then
	/// reuses the delegate over n_GetPageHeightPoint.
	/// </summary>
	static Delegate GetGetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_getPageHeightPoint_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I_I is null)
			cb_getPageHeightPoint_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I_I = new _JniMarshal_PPLI_I (n_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_getPageHeightPoint_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I_I;
	}

	/// <summary>
	/// Routes Java's getPageHeightPoint to the managed override with the same document-plus-index
	/// arguments as the getPageHeight callback.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static int n_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPageHeightPoint (doc, index);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			// As in the other int callbacks, an exception turns into a result of 0 for Java.
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageLinks callback, which returns a list reference rather than a
	/// primitive.
	/// </summary>
	static Delegate? cb_getPageLinks_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I_Ljava_util_List_;

	/// <summary>
	/// Handler getter referenced by GetPageLinks' Register attribute; it returns the delegate wired
	/// to n_GetPageLinks.
	/// </summary>
	static Delegate GetGetPageLinks_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_getPageLinks_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I_Ljava_util_List_ is null)
			cb_getPageLinks_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I_Ljava_util_List_ = new _JniMarshal_PPLI_L (n_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_getPageLinks_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I_Ljava_util_List_;
	}

	/// <summary>
	/// Calls the C# GetPageLinks override for the given document and page index and hands its IList
	/// of Link back to Java as a java.util.List reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The managed list is converted through JavaList of Link into a local JNI handle that
			// the Java caller then owns.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.ToLocalJniHandle (__this.GetPageLinks (doc, pageIndex));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageCount' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
	[Register ("getPageCount", "(Lcom/shockwave/pdfium/PdfDocument;)I", "GetGetPageCount_Lcom_shockwave_pdfium_PdfDocument_Handler")]
	public virtual unsafe int GetPageCount (global::Com.Shockwave.Pdfium.PdfDocument? doc)
	{
		// Passes doc as the single argument and returns Java's int as is; no wrapper is created
		// and no reference needs releasing.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageCount.(Lcom/shockwave/pdfium/PdfDocument;)I", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageHeight' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("getPageHeight", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageHeight_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe int GetPageHeight (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (index);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageHeight.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageHeightPoint' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("getPageHeightPoint", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe int GetPageHeightPoint (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
	{
		// Same two-slot layout as GetPageHeight but invokes getPageHeightPoint. The index is sent
		// unchecked, so any valid range is whatever the Java method accepts.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (index);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageHeightPoint.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageLinks' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("getPageLinks", "(Lcom/shockwave/pdfium/PdfDocument;I)Ljava/util/List;", "GetGetPageLinks_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Link>? GetPageLinks (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex)
	{
		// Same document-and-index layout as the other page queries; the result is a list reference
		// instead of an int.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (pageIndex);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageLinks.(Lcom/shockwave/pdfium/PdfDocument;I)Ljava/util/List;", this, __args);
			// FromJniHandle wraps the returned java.util.List as an IList of Link and takes
			// ownership of the local reference; the descriptor only says List, so the element type
			// is fixed here on the C# side.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageSize callback, created on first use.
	/// </summary>
	static Delegate? cb_getPageSize_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I_Lcom_shockwave_pdfium_util_Size_;

	/// <summary>
	/// Handler getter named in GetPageSize's Register attribute; it supplies the delegate bound to
	/// n_GetPageSize.
	/// </summary>
	static Delegate GetGetPageSize_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_getPageSize_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I_Lcom_shockwave_pdfium_util_Size_ is null)
			cb_getPageSize_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I_Lcom_shockwave_pdfium_util_Size_ = new _JniMarshal_PPLI_L (n_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_getPageSize_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I_Lcom_shockwave_pdfium_util_Size_;
	}

	/// <summary>
	/// Lets Java's getPageSize reach a C# override and returns the Size it produces as a fresh
	/// local reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// A null Size from the override becomes IntPtr.Zero, so Java sees null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetPageSize (doc, index));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageSize' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("getPageSize", "(Lcom/shockwave/pdfium/PdfDocument;I)Lcom/shockwave/pdfium/util/Size;", "GetGetPageSize_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe global::Com.Shockwave.Pdfium.Util.Size? GetPageSize (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
	{
		// Invokes getPageSize with the document and page index in slots 0 and 1, then wraps the
		// returned object.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (index);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageSize.(Lcom/shockwave/pdfium/PdfDocument;I)Lcom/shockwave/pdfium/util/Size;", this, __args);
			// Size here is the type from Com.Shockwave.Pdfium.Util named in the descriptor; the
			// wrapper takes over the local reference, and a null reference gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageWidth callback, null until first requested.
	/// </summary>
	static Delegate? cb_getPageWidth_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I_I;

	/// <summary>
	/// Handler getter referenced by GetPageWidth's Register attribute; it builds the delegate over
	/// n_GetPageWidth once.
	/// </summary>
	static Delegate GetGetPageWidth_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_getPageWidth_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I_I is null)
			cb_getPageWidth_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I_I = new _JniMarshal_PPLI_I (n_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_getPageWidth_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I_I;
	}

	/// <summary>
	/// Forwards Java's getPageWidth to the managed override with the document wrapper and the
	/// unchanged page index.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static int n_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPageWidth (doc, index);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			// Java receives a width of 0 when the override throws.
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageWidth' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("getPageWidth", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageWidth_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe int GetPageWidth (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
	{
		// Mirrors GetPageHeight with the same two slots and descriptor shape; only the Java method
		// name differs.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (index);
			// The key string is the only thing that selects getPageWidth rather than
			// getPageHeight, since both take the same arguments and return an int.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageWidth.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the getPageWidthPoint callback.
	/// </summary>
	static Delegate? cb_getPageWidthPoint_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I_I;

	/// <summary>
	/// Handler getter named in GetPageWidthPoint's Register attribute; it hands out the single
	/// delegate over n_GetPageWidthPoint.
	/// </summary>
	static Delegate GetGetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_getPageWidthPoint_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I_I is null)
			cb_getPageWidthPoint_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I_I = new _JniMarshal_PPLI_I (n_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_getPageWidthPoint_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I_I;
	}

	/// <summary>
	/// Routes Java's getPageWidthPoint to the C# override, passing the page index through
	/// unchanged.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static int n_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPageWidthPoint (doc, index);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageWidthPoint' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("getPageWidthPoint", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe int GetPageWidthPoint (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
	{
		// Same layout as GetPageWidth but calls getPageWidthPoint; the int result is returned
		// without conversion.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (index);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageWidthPoint.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the getTableOfContents callback, which returns a list of Bookmark.
	/// </summary>
	static Delegate? cb_getTableOfContents_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument__Ljava_util_List_;

	/// <summary>
	/// Handler getter referenced by GetTableOfContents' Register attribute; it supplies the
	/// delegate bound to n_GetTableOfContents.
	/// </summary>
	static Delegate GetGetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_Handler ()
	{
		if (cb_getTableOfContents_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument__Ljava_util_List_ is null)
			cb_getTableOfContents_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument__Ljava_util_List_ = new _JniMarshal_PPL_L (n_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_);
		return cb_getTableOfContents_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument__Ljava_util_List_;
	}

	/// <summary>
	/// Calls the C# GetTableOfContents override for the document and returns its bookmark list to
	/// Java as a list reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The managed IList of Bookmark is turned into a Java list handle through JavaList of
			// Bookmark, giving the Java caller a local reference it owns.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__this.GetTableOfContents (doc));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getTableOfContents' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
	[Register ("getTableOfContents", "(Lcom/shockwave/pdfium/PdfDocument;)Ljava/util/List;", "GetGetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_Handler")]
	public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>? GetTableOfContents (global::Com.Shockwave.Pdfium.PdfDocument? doc)
	{
		// Takes only the document, with no page index, and asks Java for its bookmark list.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTableOfContents.(Lcom/shockwave/pdfium/PdfDocument;)Ljava/util/List;", this, __args);
			// The descriptor says only java.util.List, so FromJniHandle fixes the element type to
			// Bookmark and takes ownership of the returned local reference.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the mapPageCoordsToDevice callback, the widest signature in the class.
	/// </summary>
	static Delegate? cb_mapPageCoordsToDevice_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD_Landroid_graphics_Point_;

	/// <summary>
	/// Handler getter named in MapPageCoordsToDevice's Register attribute; it creates the delegate
	/// over n_MapPageCoordsToDevice once.
	/// </summary>
	static Delegate GetMapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDDHandler ()
	{
		if (cb_mapPageCoordsToDevice_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD_Landroid_graphics_Point_ is null)
			cb_mapPageCoordsToDevice_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD_Landroid_graphics_Point_ = new _JniMarshal_PPLIIIIIIDD_L (n_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD);
		return cb_mapPageCoordsToDevice_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD_Landroid_graphics_Point_;
	}

	/// <summary>
	/// Forwards all eight values after the document to the override in declaration order and
	/// returns the resulting Point as a local reference. The delegate type must accept the same
	/// eleven parameters as this method, or binding fails.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, double pageX, double pageY)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// Each int and double is passed through untouched; only the Point result needs
			// converting to a JNI handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MapPageCoordsToDevice (doc, pageIndex, startX, startY, sizeX, sizeY, rotate, pageX, pageY));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='mapPageCoordsToDevice' and count(parameter)=9 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='double'] and parameter[9][@type='double']]"
	[Register ("mapPageCoordsToDevice", "(Lcom/shockwave/pdfium/PdfDocument;IIIIIIDD)Landroid/graphics/Point;", "GetMapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDDHandler")]
	public virtual unsafe global::Android.Graphics.Point? MapPageCoordsToDevice (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, double pageX, double pageY)
	{
		// Nine slots in descriptor order: doc, then pageIndex, startX, startY, sizeX, sizeY and
		// rotate as ints, then pageX and pageY as doubles. JNI matches by position only, so pageX
		// must sit in slot 7 and pageY in slot 8; swapping them would hand each value to the other
		// Java parameter.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (pageIndex);
			__args [2] = new JniArgumentValue (startX);
			__args [3] = new JniArgumentValue (startY);
			__args [4] = new JniArgumentValue (sizeX);
			__args [5] = new JniArgumentValue (sizeY);
			__args [6] = new JniArgumentValue (rotate);
			// These two values are doubles, matching the two D entries at the end of the
			// descriptor (IIIIIIDD).
			__args [7] = new JniArgumentValue (pageX);
			__args [8] = new JniArgumentValue (pageY);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("mapPageCoordsToDevice.(Lcom/shockwave/pdfium/PdfDocument;IIIIIIDD)Landroid/graphics/Point;", this, __args);
			// Wraps the returned Android.Graphics.Point and takes over its local reference; a null
			// result from Java gives null.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the mapRectToDevice callback.
	/// </summary>
	static Delegate? cb_mapRectToDevice_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF__Landroid_graphics_RectF_;

	/// <summary>
	/// Handler getter referenced by MapRectToDevice's Register attribute; it returns the delegate
	/// wired to n_MapRectToDevice.
	/// </summary>
	static Delegate GetMapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_Handler ()
	{
		if (cb_mapRectToDevice_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF__Landroid_graphics_RectF_ is null)
			cb_mapRectToDevice_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF__Landroid_graphics_RectF_ = new _JniMarshal_PPLIIIIIIL_L (n_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_);
		return cb_mapRectToDevice_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF__Landroid_graphics_RectF_;
	}

	/// <summary>
	/// Routes Java's mapRectToDevice to the C# override. Unlike the point mapper, the input
	/// rectangle arrives as a third object reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, IntPtr native_coords)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// coords is wrapped without taking ownership, the same way as doc, because the Java
			// caller still owns that reference.
			var coords = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_coords, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MapRectToDevice (doc, pageIndex, startX, startY, sizeX, sizeY, rotate, coords));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='mapRectToDevice' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='android.graphics.RectF']]"
	[Register ("mapRectToDevice", "(Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;)Landroid/graphics/RectF;", "GetMapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_Handler")]
	public virtual unsafe global::Android.Graphics.RectF? MapRectToDevice (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, global::Android.Graphics.RectF? coords)
	{
		// Eight slots: doc, the six ints, then the handle of coords. The descriptor's return is
		// also a RectF, so a rectangle goes in and a rectangle comes back.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (pageIndex);
			__args [2] = new JniArgumentValue (startX);
			__args [3] = new JniArgumentValue (startY);
			__args [4] = new JniArgumentValue (sizeX);
			__args [5] = new JniArgumentValue (sizeY);
			__args [6] = new JniArgumentValue (rotate);
			// A null coords is sent as IntPtr.Zero, so Java receives a null rectangle.
			__args [7] = new JniArgumentValue ((coords == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coords).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("mapRectToDevice.(Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;)Landroid/graphics/RectF;", this, __args);
			// Wraps whatever RectF reference Java returns and takes over its local reference; null
			// stays null.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (doc);
			// coords is kept alive alongside doc, since Java reads both handles during the call.
			global::System.GC.KeepAlive (coords);
		}
	}

	/// <summary>
	/// Cached delegate for the newDocument overload that takes a ParcelFileDescriptor. Each
	/// overload has its own field because each Java signature binds separately.
	/// </summary>
	static Delegate? cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor__Lcom_shockwave_pdfium_PdfDocument_;

	/// <summary>
	/// Handler getter named in the ParcelFileDescriptor NewDocument's Register attribute; it
	/// supplies the delegate over n_NewDocument_Landroid_os_ParcelFileDescriptor_.
	/// </summary>
	static Delegate GetNewDocument_Landroid_os_ParcelFileDescriptor_Handler ()
	{
		if (cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor__Lcom_shockwave_pdfium_PdfDocument_ is null)
			cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPL_L (n_NewDocument_Landroid_os_ParcelFileDescriptor_);
		return cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor__Lcom_shockwave_pdfium_PdfDocument_;
	}

	/// <summary>
	/// Calls the C# override of NewDocument(fd) when Java invokes that overload on a managed
	/// subclass, and returns the new PdfDocument as a local reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_NewDocument_Landroid_os_ParcelFileDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The descriptor arrives as a ParcelFileDescriptor reference and is wrapped without
			// taking ownership.
			var fd = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NewDocument (fd));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
	[Register ("newDocument", "(Landroid/os/ParcelFileDescriptor;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_Landroid_os_ParcelFileDescriptor_Handler")]
	public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (global::Android.OS.ParcelFileDescriptor? fd)
	{
		// Sends the descriptor's handle, or IntPtr.Zero for null, to Java's newDocument. This code
		// only keeps the wrapper alive; it does not close or detach the descriptor.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((fd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.(Landroid/os/ParcelFileDescriptor;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
			// The returned PdfDocument wrapper takes over the local reference; null from Java
			// yields null.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (fd);
		}
	}

	/// <summary>
	/// Cached delegate for the newDocument overload taking a descriptor and a password string.
	/// </summary>
	static Delegate? cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;

	/// <summary>
	/// Handler getter referenced by the descriptor-plus-password NewDocument's Register attribute.
	/// </summary>
	static Delegate GetNewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_Handler ()
	{
		if (cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ is null)
			cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPLL_L (n_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_);
		return cb_newDocument_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
	}

	/// <summary>
	/// Turns the descriptor reference and the Java password string into managed values and forwards
	/// both to the matching C# override.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd, IntPtr native_password)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var fd = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// Java string reference with the caller.
			var password = global::Android.Runtime.JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NewDocument (fd, password));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=2 and parameter[1][@type='android.os.ParcelFileDescriptor'] and parameter[2][@type='java.lang.String']]"
	[Register ("newDocument", "(Landroid/os/ParcelFileDescriptor;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_Handler")]
	public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (global::Android.OS.ParcelFileDescriptor? fd, string? password)
	{
		// NewString creates a Java string local reference just for this call. It is created before
		// the try, so the finally block can always delete it.
		IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((fd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
			// The password handle goes in slot 1, after the descriptor, in the order of the
			// descriptor's two parameters.
			__args [1] = new JniArgumentValue (native_password);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.(Landroid/os/ParcelFileDescriptor;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Deletes the temporary Java string even when the call throws, so repeated opens do
			// not pile up local references.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			// Only fd needs KeepAlive: the password was already copied into its own Java string,
			// which the line above releases.
			global::System.GC.KeepAlive (fd);
		}
	}

	/// <summary>
	/// Cached delegate for the newDocument overload that takes a byte array.
	/// </summary>
	static Delegate? cb_newDocument_NewDocument_arrayB_Lcom_shockwave_pdfium_PdfDocument_;

	/// <summary>
	/// Handler getter named in the byte-array NewDocument's Register attribute; it returns the
	/// delegate over n_NewDocument_arrayB.
	/// </summary>
	static Delegate GetNewDocument_arrayBHandler ()
	{
		if (cb_newDocument_NewDocument_arrayB_Lcom_shockwave_pdfium_PdfDocument_ is null)
			cb_newDocument_NewDocument_arrayB_Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPL_L (n_NewDocument_arrayB);
		return cb_newDocument_NewDocument_arrayB_Lcom_shockwave_pdfium_PdfDocument_;
	}

	/// <summary>
	/// Bridges Java's byte-array newDocument to the C# override. Because arrays are copied between
	/// the two sides, it copies twice: in before the call and back out after it.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_NewDocument_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte array into a new managed byte array; a null Java array
			// gives null.
			var data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NewDocument (data));
			// After the override returns, its changes to data are copied back into the Java array,
			// so the Java caller sees any writes made to the buffer. This step is skipped when
			// Java passed null.
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
			return __ret;
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("newDocument", "([B)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_arrayBHandler")]
	public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (byte[]? data)
	{
		// NewArray copies the managed bytes into a new Java byte array local reference; Java then
		// works on that copy, not on data itself.
		IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_data);
			// Slot 0 holds the Java array handle, matching [B, the JNI descriptor for a byte
			// array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.([B)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Runs only for non-null data: whatever Java wrote into its copy is copied back into
			// data, and then the temporary Java array is deleted. With data null there is nothing
			// to copy back or delete.
			if (data != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
			// Keeps the managed array reachable until the copy-back has finished.
			global::System.GC.KeepAlive (data);
		}
	}

	/// <summary>
	/// Cached delegate for the newDocument overload taking a byte array and a password.
	/// </summary>
	static Delegate? cb_newDocument_NewDocument_arrayBLjava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;

	/// <summary>
	/// Handler getter referenced by the byte-array-plus-password NewDocument's Register attribute.
	/// </summary>
	static Delegate GetNewDocument_arrayBLjava_lang_String_Handler ()
	{
		if (cb_newDocument_NewDocument_arrayBLjava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ is null)
			cb_newDocument_NewDocument_arrayBLjava_lang_String__Lcom_shockwave_pdfium_PdfDocument_ = new _JniMarshal_PPLL_L (n_NewDocument_arrayBLjava_lang_String_);
		return cb_newDocument_NewDocument_arrayBLjava_lang_String__Lcom_shockwave_pdfium_PdfDocument_;
	}

	/// <summary>
	/// Same copy-in and copy-out handling as the byte-array callback, plus a password string
	/// converted to a managed string.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_NewDocument_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_password)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var data = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var password = global::Android.Runtime.JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.NewDocument (data, password));
			// Copies the override's changes back into the caller's Java array; skipped when no
			// array was passed.
			if (data != null)
				global::Android.Runtime.JNIEnv.CopyArray (data, native_data);
			return __ret;
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
	[Register ("newDocument", "([BLjava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_arrayBLjava_lang_String_Handler")]
	public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (byte[]? data, string? password)
	{
		// Both temporaries are created before the try: first the Java copy of data, then the Java
		// password string.
		IntPtr native_data = global::Android.Runtime.JNIEnv.NewArray (data);
		IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_data);
			__args [1] = new JniArgumentValue (native_password);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.([BLjava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// The array is copied back and deleted only for non-null data; the password string is
			// deleted afterward either way.
			if (data != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_data, data);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
			}
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			global::System.GC.KeepAlive (data);
		}
	}

	/// <summary>
	/// Cached delegate for the single-page openPage callback, whose Java result is a long.
	/// </summary>
	static Delegate? cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I_J;

	/// <summary>
	/// Handler getter named in the single-index OpenPage's Register attribute; it builds the
	/// delegate over n_OpenPage once.
	/// </summary>
	static Delegate GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
	{
		if (cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I_J is null)
			cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I_J = new _JniMarshal_PPLI_J (n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I);
		return cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I_J;
	}

	/// <summary>
	/// Forwards Java's openPage(doc, pageIndex) to the C# override and passes the long result
	/// straight back.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static long n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			return __this.OpenPage (doc, pageIndex);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			// Returns 0 to Java when the override throws.
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='openPage' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
	[Register ("openPage", "(Lcom/shockwave/pdfium/PdfDocument;I)J", "GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
	public virtual unsafe long OpenPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex)
	{
		// Sends doc and pageIndex, and returns the Java long (J in the descriptor) as a C# long;
		// the value is not interpreted here.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (pageIndex);
			// InvokeVirtualInt64Method matches the J return type; a method returning any other
			// type would need a different invoke call.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("openPage.(Lcom/shockwave/pdfium/PdfDocument;I)J", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the range openPage callback, which returns a long array.
	/// </summary>
	static Delegate? cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II_arrayJ;

	/// <summary>
	/// Handler getter referenced by the range OpenPage's Register attribute; it supplies the
	/// delegate over n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II.
	/// </summary>
	static Delegate GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IIHandler ()
	{
		if (cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II_arrayJ is null)
			cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II_arrayJ = new _JniMarshal_PPLII_L (n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II);
		return cb_openPage_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II_arrayJ;
	}

	/// <summary>
	/// Calls the C# range OpenPage override with fromIndex and toIndex and hands the resulting long
	/// array back to Java.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static IntPtr n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int fromIndex, int toIndex)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return default;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed long array into a new Java long array local reference
			// owned by the Java caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.OpenPage (doc, fromIndex, toIndex));
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
			return default;
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='openPage' and count(parameter)=3 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("openPage", "(Lcom/shockwave/pdfium/PdfDocument;II)[J", "GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IIHandler")]
	public virtual unsafe long[]? OpenPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, int fromIndex, int toIndex)
	{
		// fromIndex goes in slot 1 and toIndex in slot 2, in that order; no check is made here
		// that fromIndex is not greater than toIndex.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue (fromIndex);
			__args [2] = new JniArgumentValue (toIndex);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("openPage.(Lcom/shockwave/pdfium/PdfDocument;II)[J", this, __args);
			// GetArray copies the returned Java long array into a managed long array and, through
			// TransferLocalRef, releases the local reference; a null Java array yields null.
			return (long[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		} finally {
			global::System.GC.KeepAlive (doc);
		}
	}

	/// <summary>
	/// Cached delegate for the renderPage callback that targets a Surface and has no annotation
	/// flag.
	/// </summary>
	static Delegate? cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII_V;

	/// <summary>
	/// Handler getter named in the seven-argument RenderPage's Register attribute.
	/// </summary>
	static Delegate GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIHandler ()
	{
		if (cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII_V is null)
			cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII_V = new _JniMarshal_PPLLIIIII_V (n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII);
		return cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII_V;
	}

	/// <summary>
	/// Routes Java's seven-argument renderPage to the C# override, wrapping both the document and
	/// the Surface reference before the call.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The Surface reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer like the document.
			var surface = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_surface, JniHandleOwnership.DoNotTransfer)!;
			__this.RenderPage (doc, surface, pageIndex, startX, startY, drawSizeX, drawSizeY);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	/// <summary>
	/// Cached delegate for the renderPage overload that adds a boolean annotation flag.
	/// </summary>
	static Delegate? cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ_V;

	/// <summary>
	/// Handler getter referenced by the eight-argument RenderPage's Register attribute.
	/// </summary>
	static Delegate GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZHandler ()
	{
		if (cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ_V is null)
			cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ_V = new _JniMarshal_PPLLIIIIIB_V (n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ);
		return cb_renderPage_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ_V;
	}

	/// <summary>
	/// Same as the seven-argument callback, plus the annotation flag, which arrives as a raw JNI
	/// byte.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, sbyte native_renderAnnot)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			var surface = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_surface, JniHandleOwnership.DoNotTransfer)!;
			// JNI booleans arrive as a byte, and any non-zero value counts as true, so both 1 and
			// -1 give renderAnnot true.
			bool renderAnnot = native_renderAnnot != 0;
			__this.RenderPage (doc, surface, pageIndex, startX, startY, drawSizeX, drawSizeY, renderAnnot);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPage' and count(parameter)=7 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.view.Surface'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
	[Register ("renderPage", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIII)V", "GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIHandler")]
	public virtual unsafe void RenderPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Views.Surface? surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
	{
		// Seven slots: document, surface, then pageIndex, startX, startY, drawSizeX and drawSizeY,
		// in that order. Nothing is returned; drawing happens on the Java side.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
			__args [2] = new JniArgumentValue (pageIndex);
			__args [3] = new JniArgumentValue (startX);
			__args [4] = new JniArgumentValue (startY);
			__args [5] = new JniArgumentValue (drawSizeX);
			__args [6] = new JniArgumentValue (drawSizeY);
			// The descriptor's Landroid/view/Surface; entry is what tells this overload apart from
			// renderPageBitmap, which takes a Bitmap.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPage.(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIII)V", this, __args);
		} finally {
			// Both doc and surface stay reachable until rendering returns, so neither wrapper can
			// be collected while Java still holds its handle.
			global::System.GC.KeepAlive (doc);
			global::System.GC.KeepAlive (surface);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPage' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.view.Surface'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean']]"
	[Register ("renderPage", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIIIZ)V", "GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZHandler")]
	public virtual unsafe void RenderPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Views.Surface? surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, bool renderAnnot)
	{
		// Same layout as the seven-argument RenderPage, with the annotation flag added in slot 7.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
			__args [2] = new JniArgumentValue (pageIndex);
			__args [3] = new JniArgumentValue (startX);
			__args [4] = new JniArgumentValue (startY);
			__args [5] = new JniArgumentValue (drawSizeX);
			__args [6] = new JniArgumentValue (drawSizeY);
			// The flag is passed as sbyte, the byte form JNI uses for boolean: true becomes 1 and
			// false becomes 0.
			__args [7] = new JniArgumentValue ((sbyte) (renderAnnot ? 1 : 0));
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPage.(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIIIZ)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
			global::System.GC.KeepAlive (surface);
		}
	}

	/// <summary>
	/// Cached delegate for the renderPageBitmap callback without the annotation flag.
	/// </summary>
	static Delegate? cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII_V;

	/// <summary>
	/// Handler getter named in the seven-argument RenderPageBitmap's Register attribute.
	/// </summary>
	static Delegate GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIHandler ()
	{
		if (cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII_V is null)
			cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII_V = new _JniMarshal_PPLLIIIII_V (n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII);
		return cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII_V;
	}

	/// <summary>
	/// Forwards Java's renderPageBitmap to the C# override after wrapping the document and the
	/// Bitmap reference.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The Bitmap is wrapped without taking ownership; the Java caller keeps its reference.
			var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer)!;
			__this.RenderPageBitmap (doc, bitmap, pageIndex, startX, startY, drawSizeX, drawSizeY);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	/// <summary>
	/// Cached delegate for the renderPageBitmap overload with the annotation flag.
	/// </summary>
	static Delegate? cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ_V;

	/// <summary>
	/// Handler getter referenced by the eight-argument RenderPageBitmap's Register attribute.
	/// </summary>
	static Delegate GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZHandler ()
	{
		if (cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ_V is null)
			cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ_V = new _JniMarshal_PPLLIIIIIB_V (n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ);
		return cb_renderPageBitmap_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ_V;
	}

	/// <summary>
	/// Bitmap counterpart of the flagged renderPage callback; the flag byte is converted to bool
	/// before the override is called.
	/// </summary>
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, sbyte native_renderAnnot)
	{
		if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r))
			return;

		try {
			var __this = global::Java.Lang.Object.GetObject<PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var doc = global::Java.Lang.Object.GetObject<PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer)!;
			// Any non-zero byte is read as true, the same rule the flagged Surface callback uses.
			bool renderAnnot = native_renderAnnot != 0;
			__this.RenderPageBitmap (doc, bitmap, pageIndex, startX, startY, drawSizeX, drawSizeY, renderAnnot);
		} catch (global::System.Exception __e) {
			__r.OnUserUnhandledException (ref __envp, __e);
		} finally {
			global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPageBitmap' and count(parameter)=7 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
	[Register ("renderPageBitmap", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIII)V", "GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIHandler")]
	public virtual unsafe void RenderPageBitmap (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Graphics.Bitmap? bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
	{
		// Mirrors RenderPage but draws into an Android Bitmap instead of a Surface; the bitmap
		// handle goes in slot 1, and the page index and drawing rectangle follow in slots 2 to 6.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [2] = new JniArgumentValue (pageIndex);
			__args [3] = new JniArgumentValue (startX);
			__args [4] = new JniArgumentValue (startY);
			__args [5] = new JniArgumentValue (drawSizeX);
			__args [6] = new JniArgumentValue (drawSizeY);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPageBitmap.(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIII)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
			// The bitmap is held alive together with the document until the Java call returns.
			global::System.GC.KeepAlive (bitmap);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPageBitmap' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean']]"
	[Register ("renderPageBitmap", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIIIZ)V", "GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZHandler")]
	public virtual unsafe void RenderPageBitmap (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Graphics.Bitmap? bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, bool renderAnnot)
	{
		// Eight-slot form of RenderPageBitmap, identical to the seven-argument one apart from the
		// annotation flag in the last slot.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
			__args [1] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			__args [2] = new JniArgumentValue (pageIndex);
			__args [3] = new JniArgumentValue (startX);
			__args [4] = new JniArgumentValue (startY);
			__args [5] = new JniArgumentValue (drawSizeX);
			__args [6] = new JniArgumentValue (drawSizeY);
			// Converts the flag to 1 or 0, as in the flagged RenderPage, so the Java boolean
			// parameter receives a valid byte.
			__args [7] = new JniArgumentValue ((sbyte) (renderAnnot ? 1 : 0));
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPageBitmap.(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIIIZ)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (doc);
			// Both KeepAlive calls sit in finally, so doc and bitmap stay reachable even when the
			// Java call throws.
			global::System.GC.KeepAlive (bitmap);
		}
	}

}
}
