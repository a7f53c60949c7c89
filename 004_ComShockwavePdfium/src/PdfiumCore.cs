/*
 * Binds the Java class com/shockwave/pdfium/PdfiumCore. Each public method other than the
 * constructor fills a stack-allocated JNI argument array in the order of its Java signature. It
 * then invokes the Java method named by a fixed name-and-signature string through the shared
 * _members table, and converts any returned JNI reference into a managed peer, array or list.
 * Calls from Java enter through the static n_ methods, reached by the cached delegates that the
 * Get...Handler methods build and the Register attributes name. These wrap the incoming references
 * and call the virtual managed method, so subclass overrides answer Java calls. Every instance
 * method except NewDocument takes the PdfDocument that NewDocument returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Shockwave.Pdfium {
	/// <summary>
	/// Ties this managed type to the existing Java class name. DoNotGenerateAcw stops the build
	/// from emitting a Java callable wrapper for it, because the Java class already exists and is
	/// only being bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/shockwave/pdfium/PdfiumCore", DoNotGenerateAcw=true)]
	public class PdfiumCore : global::Java.Lang.Object {
		/// <summary>
		/// Built once for the type and shared by every instance and by the static GetNumFd. It
		/// holds the JNI class reference and caches method and constructor IDs, keyed by the
		/// encoded strings passed to its InstanceMethods and StaticMethods calls. The class name
		/// here must match the one in the Register attribute above, or lookups resolve against a
		/// different Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfiumCore", typeof (PdfiumCore));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table, so no second class
		/// lookup is made and the handle stays owned by that table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so calls made through the base
		/// resolve against PdfiumCore rather than java.lang.Object.
		/// </summary>
		public override  global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both come from _members, so changing the class
		/// binding in one place keeps the pair consistent.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java PdfiumCore that already exists, for example one
		/// handed back from a Java call. The transfer value decides whether the new wrapper takes
		/// ownership of javaReference or leaves it to the caller.
		/// </summary>
		protected PdfiumCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/constructor[@name='PdfiumCore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PdfiumCore (global::Android.Content.Context ctx)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the Java object already exists and this managed peer is
			// being attached to it, so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split into StartCreateInstance and FinishCreateInstance with SetHandle
			// between them; the finally block keeps ctx alive across all three JNI steps.
			try {
				// One slot, matching the single Context parameter of the Java constructor
				// signature used below.
				var __args = stackalloc JniArgumentValue [1];
				// A null ctx is sent as a null JNI reference (IntPtr.Zero) rather than failing
				// here; whatever the Java constructor then does with it is decided on the Java
				// side.
				__args [0] = new JniArgumentValue ((ctx == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctx).Handle);
				// GetType() is passed so creation follows the runtime type of this instance, which
				// may be a managed subclass, rather than always PdfiumCore itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// TransferLocalRef makes this peer take over the local reference from the creation
				// step. Doing it before FinishCreateInstance lets the peer be found if the Java
				// constructor calls back into managed overrides.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (ctx);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed closeDocument calls; stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		static Delegate GetCloseDocument_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			// Created lazily and kept in the static field, so later requests reuse one delegate.
			// The cast picks the delegate type whose parameters match n_CloseDocument exactly, and
			// JNINativeWrapper.CreateDelegate adapts it for calls coming from JNI.
			if (cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CloseDocument_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_;
		}

		/// <summary>
		/// Entry point for Java calls to closeDocument: jnienv and native__this identify the
		/// environment and the Java receiver, and native_doc is the raw argument reference.
		/// </summary>
		static void n_CloseDocument_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
		{
			// DoNotTransfer because JNI owns the incoming references for the duration of the call;
			// the wrapper must not delete them.
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The trailing ! only quiets nullable analysis; a null reference from Java still
			// arrives here as a null doc.
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a managed subclass's override of CloseDocument runs instead of
			// the binding below.
			__this.CloseDocument (doc);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='closeDocument' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[global::Android.Runtime.Register ("closeDocument", "(Lcom/shockwave/pdfium/PdfDocument;)V", "GetCloseDocument_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe void CloseDocument (global::Com.Shockwave.Pdfium.PdfDocument? doc)
		{
			// The finally block runs even when the Java method throws, so doc stays reachable for
			// the whole call.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Passes the JNI handle of the managed wrapper; a null doc becomes IntPtr.Zero,
				// the JNI null reference.
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				// The encoded string is the Java method name, a dot, then its JNI signature.
				// _members resolves the method ID on first use and caches it, so a typo here fails
				// at the first call rather than at build time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("closeDocument.(Lcom/shockwave/pdfium/PdfDocument;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		static Delegate GetGetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			// Same lazy pattern as the closeDocument handler; the delegate shape differs because
			// getDocumentMeta returns an object reference instead of void.
			if (cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_;
		}

		static IntPtr n_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed Meta into a new local reference that is returned
			// to the Java caller, which then owns it.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDocumentMeta (doc));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getDocumentMeta' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[global::Android.Runtime.Register ("getDocumentMeta", "(Lcom/shockwave/pdfium/PdfDocument;)Lcom/shockwave/pdfium/PdfDocument$Meta;", "GetGetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Meta GetDocumentMeta (global::Com.Shockwave.Pdfium.PdfDocument? doc)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				// InvokeVirtualObjectMethod is the variant for reference-returning Java methods;
				// the return type in the string, PdfDocument$Meta, must match the Java declaration
				// exactly.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDocumentMeta.(Lcom/shockwave/pdfium/PdfDocument;)Lcom/shockwave/pdfium/PdfDocument$Meta;", this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so no local
				// reference is left behind per call. The ! means a null from Java still comes back
				// as null despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getNumFd' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
		[global::Android.Runtime.Register ("getNumFd", "(Landroid/os/ParcelFileDescriptor;)I", "")]
		public static unsafe int GetNumFd (global::Android.OS.ParcelFileDescriptor? fdObj)
		{
			// Static and registered with an empty connector, so there is no Get...Handler or n_
			// method: Java cannot call back into a managed replacement of getNumFd.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fdObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fdObj).Handle);
				// StaticMethods has no receiver argument; only fdObj's handle is passed, and the
				// Java int is returned unchanged.
				int __rm = _members.StaticMethods.InvokeInt32Method ("getNumFd.(Landroid/os/ParcelFileDescriptor;)I", __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (fdObj);
			}
		}

		static Delegate cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		static Delegate GetGetPageCount_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			if (cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetPageCount_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_;
		}

		static int n_GetPageCount_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// Primitive results need no reference conversion; the int from the managed method goes
			// straight back to Java.
			int __ret = __this.GetPageCount (doc);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageCount' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[global::Android.Runtime.Register ("getPageCount", "(Lcom/shockwave/pdfium/PdfDocument;)I", "GetGetPageCount_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe int GetPageCount (global::Com.Shockwave.Pdfium.PdfDocument? doc)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				// The int comes straight from the Java method; no range check or caching happens
				// on the managed side, so each call crosses JNI again.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPageCount.(Lcom/shockwave/pdfium/PdfDocument;)I", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetGetPageHeight_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// Lazy handler for getPageHeight; the extra int parameter of the Java method shows up
			// as the int index in the n_ method below.
			if (cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static int n_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// index is passed through untouched; any value, including a negative one, reaches the
			// managed override as given.
			int __ret = __this.GetPageHeight (doc, index);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageHeight' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPageHeight", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageHeight_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageHeight (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
		{
			try {
				// Two slots: slot 0 holds the document reference and slot 1 the page index, in the
				// order of the (Lcom/shockwave/pdfium/PdfDocument;I) signature.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (index);
				// The index is not validated here; whatever the Java method does with an
				// out-of-range page is what the caller sees.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPageHeight.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetGetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// getPageHeightPoint has the same shape as getPageHeight, document plus int to int, so
			// both handlers build the same delegate type around different n_ methods.
			if (cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static int n_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetPageHeightPoint (doc, index);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageHeightPoint' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPageHeightPoint", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageHeightPoint (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (index);
				// Differs from GetPageHeight only in the Java method name in this string; swapping
				// the two strings would silently return the other measure.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPageHeightPoint.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetGetPageLinks_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// Lazy handler for getPageLinks; the delegate returns a reference because the Java
			// method returns a java.util.List.
			if (cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static IntPtr n_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<Link>.ToLocalJniHandle converts the managed IList returned by an override
			// into a Java List reference that Java can use.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.ToLocalJniHandle (__this.GetPageLinks (doc, pageIndex));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageLinks' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPageLinks", "(Lcom/shockwave/pdfium/PdfDocument;I)Ljava/util/List;", "GetGetPageLinks_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Link>? GetPageLinks (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (pageIndex);
				// The signature promises only java.util.List; the element type Link is applied on
				// the managed side when the result is wrapped.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageLinks.(Lcom/shockwave/pdfium/PdfDocument;I)Ljava/util/List;", this, __args);
				// FromJniHandle takes ownership of the local reference and exposes the Java list
				// as an IList of Link; a null from Java gives a null result, hence the nullable
				// return type.
				return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetGetPageSize_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// Lazy handler for getPageSize; getPageSize has the same argument list as the height
			// and width methods but returns an object reference.
			if (cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static IntPtr n_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The managed Size from an override is turned into a local reference for the Java
			// caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetPageSize (doc, index));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageSize' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPageSize", "(Lcom/shockwave/pdfium/PdfDocument;I)Lcom/shockwave/pdfium/util/Size;", "GetGetPageSize_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.Size? GetPageSize (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (index);
				// Returns com.shockwave.pdfium.util.Size, not an Android size type; the string
				// must name that exact class or the method lookup fails.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPageSize.(Lcom/shockwave/pdfium/PdfDocument;I)Lcom/shockwave/pdfium/util/Size;", this, __args);
				// Wraps the returned Size reference, taking over its local reference; unlike
				// GetDocumentMeta this result is declared nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetGetPageWidth_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// Lazy handler for getPageWidth; it shares its delegate type with the height handlers
			// since all take a document and an int and return an int.
			if (cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static int n_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lets a subclass change the reported width, and Java callers then
			// receive that overridden value.
			int __ret = __this.GetPageWidth (doc, index);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageWidth' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPageWidth", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageWidth_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageWidth (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (index);
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPageWidth.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetGetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// Lazy handler for getPageWidthPoint, following the same document-plus-int pattern as
			// the other size accessors.
			if (cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static int n_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int index)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetPageWidthPoint (doc, index);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageWidthPoint' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getPageWidthPoint", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageWidthPoint (global::Com.Shockwave.Pdfium.PdfDocument? doc, int index)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (index);
				// Unlike GetPageWidth, this string targets getPageWidthPoint; everything else in
				// the call is identical.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPageWidthPoint.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		static Delegate GetGetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			// Lazy handler for getTableOfContents; one reference argument in, one List reference
			// out.
			if (cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_;
		}

		static IntPtr n_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The managed list of Bookmark from an override is converted to a Java List reference
			// before returning to Java.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__this.GetTableOfContents (doc));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getTableOfContents' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[global::Android.Runtime.Register ("getTableOfContents", "(Lcom/shockwave/pdfium/PdfDocument;)Ljava/util/List;", "GetGetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>? GetTableOfContents (global::Com.Shockwave.Pdfium.PdfDocument? doc)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTableOfContents.(Lcom/shockwave/pdfium/PdfDocument;)Ljava/util/List;", this, __args);
				// Same wrapping as GetPageLinks but typed as Bookmark; only the managed element
				// type differs, since the Java signature carries just java.util.List.
				return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD;
#pragma warning disable 0169
		static Delegate GetMapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDDHandler ()
		{
			// Lazy handler for the nine-argument mapPageCoordsToDevice; the delegate type must
			// match the n_ method's pointer, six-int and two-double parameter list exactly.
			if (cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD == null)
				cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIIIDD_L) n_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD);
			return cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD;
		}

		/// <summary>
		/// Parameters arrive in the Java declaration order: document, pageIndex, startX, startY,
		/// sizeX, sizeY, rotate, then the two doubles pageX and pageY.
		/// </summary>
		static IntPtr n_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, double pageX, double pageY)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The managed Point result becomes a local reference handed back to the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MapPageCoordsToDevice (doc, pageIndex, startX, startY, sizeX, sizeY, rotate, pageX, pageY));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='mapPageCoordsToDevice' and count(parameter)=9 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='double'] and parameter[9][@type='double']]"
		[global::Android.Runtime.Register ("mapPageCoordsToDevice", "(Lcom/shockwave/pdfium/PdfDocument;IIIIIIDD)Landroid/graphics/Point;", "GetMapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDDHandler")]
		public virtual unsafe global::Android.Graphics.Point? MapPageCoordsToDevice (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, double pageX, double pageY)
		{
			try {
				// Nine slots in signature order: slot 0 the document, slots 1 to 6 the six ints,
				// slots 7 and 8 the doubles. Swapping, say, startX and startY still compiles and
				// calls, but the Java side would read the values in the wrong places.
				var __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (pageIndex);
				__args [2] = new JniArgumentValue (startX);
				__args [3] = new JniArgumentValue (startY);
				__args [4] = new JniArgumentValue (sizeX);
				__args [5] = new JniArgumentValue (sizeY);
				__args [6] = new JniArgumentValue (rotate);
				// The double overload of JniArgumentValue stores pageX as a JNI double, matching
				// the first D in IIIIIIDD; passing the ints here would mismatch the signature.
				__args [7] = new JniArgumentValue (pageX);
				__args [8] = new JniArgumentValue (pageY);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("mapPageCoordsToDevice.(Lcom/shockwave/pdfium/PdfDocument;IIIIIIDD)Landroid/graphics/Point;", this, __args);
				// Converts the returned android.graphics.Point into its managed wrapper, taking
				// over the local reference; null from Java gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_;
#pragma warning disable 0169
		static Delegate GetMapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_Handler ()
		{
			// Lazy handler for mapRectToDevice; its delegate type differs from the point version
			// because the last argument is an object reference, not two doubles.
			if (cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ == null)
				cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIIIL_L) n_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_);
			return cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_;
		}

		static IntPtr n_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, IntPtr native_coords)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// coords is wrapped like the other reference arguments, without taking ownership of
			// the incoming reference.
			global::Android.Graphics.RectF coords = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_coords, JniHandleOwnership.DoNotTransfer)!;
			// The RectF returned by the managed method, which may be coords itself or a new
			// object, is turned into a local reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MapRectToDevice (doc, pageIndex, startX, startY, sizeX, sizeY, rotate, coords));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='mapRectToDevice' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='android.graphics.RectF']]"
		[global::Android.Runtime.Register ("mapRectToDevice", "(Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;)Landroid/graphics/RectF;", "GetMapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_Handler")]
		public virtual unsafe global::Android.Graphics.RectF? MapRectToDevice (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex, int startX, int startY, int sizeX, int sizeY, int rotate, global::Android.Graphics.RectF? coords)
		{
			try {
				// Eight slots: document, six ints, then the RectF reference, as in the
				// (Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;) signature.
				var __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (pageIndex);
				__args [2] = new JniArgumentValue (startX);
				__args [3] = new JniArgumentValue (startY);
				__args [4] = new JniArgumentValue (sizeX);
				__args [5] = new JniArgumentValue (sizeY);
				__args [6] = new JniArgumentValue (rotate);
				// Casting to Java.Lang.Object makes the null test a plain check on the wrapper; a
				// null coords is sent as the JNI null reference.
				__args [7] = new JniArgumentValue (((global::Java.Lang.Object?) coords) == null ? IntPtr.Zero : ((global::Java.Lang.Object) coords).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("mapRectToDevice.(Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;)Landroid/graphics/RectF;", this, __args);
				// The RectF handed back is wrapped separately from coords; whether it is the same
				// Java object is decided by the Java method.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (doc);
				// Both managed reference arguments are kept alive, since both handles were read
				// into the argument array before the call.
				global::System.GC.KeepAlive (coords);
			}
		}

		static Delegate cb_newDocument_Landroid_os_ParcelFileDescriptor_;
#pragma warning disable 0169
		static Delegate GetNewDocument_Landroid_os_ParcelFileDescriptor_Handler ()
		{
			// Lazy handler for the file-descriptor overload of newDocument; each newDocument
			// overload has its own cache field because each has a different signature.
			if (cb_newDocument_Landroid_os_ParcelFileDescriptor_ == null)
				cb_newDocument_Landroid_os_ParcelFileDescriptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NewDocument_Landroid_os_ParcelFileDescriptor_);
			return cb_newDocument_Landroid_os_ParcelFileDescriptor_;
		}

		static IntPtr n_NewDocument_Landroid_os_ParcelFileDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.ParcelFileDescriptor fd = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer)!;
			// The PdfDocument from the managed override is returned to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewDocument (fd));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
		[global::Android.Runtime.Register ("newDocument", "(Landroid/os/ParcelFileDescriptor;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_Landroid_os_ParcelFileDescriptor_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (global::Android.OS.ParcelFileDescriptor? fd)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
				// Same Java method name as the other NewDocument overloads; the signature string
				// alone selects the ParcelFileDescriptor-only overload.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.(Landroid/os/ParcelFileDescriptor;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				// The new document's local reference is taken over by the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (fd);
			}
		}

		static Delegate cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetNewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_Handler ()
		{
			// Lazy handler for the descriptor-plus-password overload; it takes two reference
			// arguments.
			if (cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ == null)
				cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_);
			return cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_;
		}

		static IntPtr n_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fd, IntPtr native_password)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.ParcelFileDescriptor fd = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_fd, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString copies the Java string's characters into a managed string;
			// DoNotTransfer leaves the incoming reference to JNI.
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewDocument (fd, password));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=2 and parameter[1][@type='android.os.ParcelFileDescriptor'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newDocument", "(Landroid/os/ParcelFileDescriptor;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (global::Android.OS.ParcelFileDescriptor? fd, string? password)
		{
			// Creates a new Java string holding the password before the try block, so the finally
			// block can always release it; if creating it throws, there is nothing to delete.
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((fd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fd).Handle);
				// The Java string is passed by its local reference, not as managed text; the
				// managed password string is never handed to JNI directly.
				__args [1] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.(Landroid/os/ParcelFileDescriptor;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the local reference after the call returns releases it on the JNI side;
				// it does not affect any reference the Java method kept to the string.
				JNIEnv.DeleteLocalRef (native_password);
			// Only fd needs KeepAlive; native_password is a raw local reference, not a managed
			// wrapper that collection could release.
			global::System.GC.KeepAlive (fd);
			}
		}

		static Delegate cb_newDocument_arrayB;
#pragma warning disable 0169
		static Delegate GetNewDocument_arrayBHandler ()
		{
			// Lazy handler for the byte-array overload of newDocument.
			if (cb_newDocument_arrayB == null)
				cb_newDocument_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NewDocument_arrayB);
			return cb_newDocument_arrayB;
		}

		static IntPtr n_NewDocument_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte[] into a new managed array; edits to data do not reach
			// Java until they are copied back.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewDocument (data));
			// Copying back after the call lets changes an override made to data show up in the
			// caller's Java array; a null array from Java is skipped.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("newDocument", "([B)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_arrayBHandler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (byte[]? data)
		{
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.([B)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// With a null data array there is no Java array to copy from or to delete, so both
				// steps are skipped.
				if (data != null) {
					// The copy back has to come before DeleteLocalRef; once the reference is
					// deleted, native_data no longer names a usable array. Any change the Java
					// method made to the bytes is reflected in data.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				global::System.GC.KeepAlive (data);
			}
		}

		static Delegate cb_newDocument_arrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetNewDocument_arrayBLjava_lang_String_Handler ()
		{
			// Lazy handler for the byte-array-plus-password overload; both arguments are
			// references, matching its two-reference delegate.
			if (cb_newDocument_arrayBLjava_lang_String_ == null)
				cb_newDocument_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_NewDocument_arrayBLjava_lang_String_);
			return cb_newDocument_arrayBLjava_lang_String_;
		}

		static IntPtr n_NewDocument_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_password)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The array and the password are both copied into managed objects before the managed
			// method runs.
			byte[] data = (byte[]) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string password = JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewDocument (data, password));
			// Only the array is copied back; a managed string cannot be changed, so the password
			// needs no return copy.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newDocument", "([BLjava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_arrayBLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument? NewDocument (byte[]? data, string? password)
		{
			// Both Java objects are created before the try block, so the finally block can release
			// both.
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.([BLjava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and deletion follow the same order as the single-argument byte
				// overload: copy first, then delete.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// The password reference is deleted without a null check; the byte array, by
				// contrast, is guarded by the data null test above.
				JNIEnv.DeleteLocalRef (native_password);
			global::System.GC.KeepAlive (data);
			}
		}

		static Delegate cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		static Delegate GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			// Lazy handler for the single-page openPage; its delegate returns a 64-bit integer
			// rather than a reference.
			if (cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_J) n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		static long n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int pageIndex)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The long from the managed method goes straight back to Java as a JNI long; no
			// reference handling is involved.
			long __ret = __this.OpenPage (doc, pageIndex);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='openPage' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("openPage", "(Lcom/shockwave/pdfium/PdfDocument;I)J", "GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe long OpenPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, int pageIndex)
		{
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (pageIndex);
				// InvokeVirtualInt64Method matches the J return in the signature; the two OpenPage
				// overloads differ in both argument count and return type, so each has its own
				// string and handler.
				long __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("openPage.(Lcom/shockwave/pdfium/PdfDocument;I)J", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II;
#pragma warning disable 0169
		static Delegate GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IIHandler ()
		{
			// Lazy handler for the range openPage, which returns a long[] and so needs a
			// reference-returning delegate.
			if (cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II == null)
				cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II);
			return cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II;
		}

		static IntPtr n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, int fromIndex, int toIndex)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed long[] into a new Java long[] and returns its local
			// reference to the Java caller.
			IntPtr __ret = JNIEnv.NewArray (__this.OpenPage (doc, fromIndex, toIndex));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='openPage' and count(parameter)=3 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("openPage", "(Lcom/shockwave/pdfium/PdfDocument;II)[J", "GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IIHandler")]
		public virtual unsafe long[]? OpenPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, int fromIndex, int toIndex)
		{
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((doc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (fromIndex);
				// fromIndex and toIndex are passed as given; no check that fromIndex is not past
				// toIndex is made here, so ordering rules are left to the Java method.
				__args [2] = new JniArgumentValue (toIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("openPage.(Lcom/shockwave/pdfium/PdfDocument;II)[J", this, __args);
				// GetArray copies the Java long[] into a managed long[] and, with
				// TransferLocalRef, releases the local reference; the array length is whatever the
				// Java method returned.
				return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				global::System.GC.KeepAlive (doc);
			}
		}

		static Delegate cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII;
#pragma warning disable 0169
		static Delegate GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIHandler ()
		{
			// Lazy handler for the seven-argument renderPage, which returns void and takes two
			// reference arguments followed by five ints.
			if (cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII == null)
				cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIII_V) n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII);
			return cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII;
		}

		static void n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The Surface is wrapped without taking ownership, like the document.
			global::Android.Views.Surface surface = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_surface, JniHandleOwnership.DoNotTransfer)!;
			// Nothing is returned to Java; any drawing is done by the managed override onto the
			// surface it was handed.
			__this.RenderPage (doc, surface, pageIndex, startX, startY, drawSizeX, drawSizeY);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPage' and count(parameter)=7 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.view.Surface'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[global::Android.Runtime.Register ("renderPage", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIII)V", "GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIHandler")]
		public virtual unsafe void RenderPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Views.Surface? surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
		{
			try {
				// Seven slots: document, surface, pageIndex, then the start position and draw size
				// in the order startX, startY, drawSizeX, drawSizeY.
				var __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) doc) == null ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) surface) == null ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				__args [2] = new JniArgumentValue (pageIndex);
				__args [3] = new JniArgumentValue (startX);
				__args [4] = new JniArgumentValue (startY);
				__args [5] = new JniArgumentValue (drawSizeX);
				__args [6] = new JniArgumentValue (drawSizeY);
				// A void call; the Java method's effects are on the surface and document, not in a
				// return value.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPage.(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIII)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (doc);
				// Both wrappers stay reachable until the call returns, since both handles were
				// read into the argument array.
				global::System.GC.KeepAlive (surface);
			}
		}

		static Delegate cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ;
#pragma warning disable 0169
		static Delegate GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZHandler ()
		{
			// Lazy handler for the renderPage overload that adds a trailing boolean; its delegate
			// differs from the seven-argument one only by that parameter.
			if (cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ == null)
				cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIIIZ_V) n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ);
			return cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ;
		}

		static void n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, bool renderAnnot)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.Surface surface = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_surface, JniHandleOwnership.DoNotTransfer)!;
			// renderAnnot is forwarded unchanged to the eight-argument managed overload, not to
			// the seven-argument one.
			__this.RenderPage (doc, surface, pageIndex, startX, startY, drawSizeX, drawSizeY, renderAnnot);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPage' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.view.Surface'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean']]"
		[global::Android.Runtime.Register ("renderPage", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIIIZ)V", "GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZHandler")]
		public virtual unsafe void RenderPage (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Views.Surface? surface, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, bool renderAnnot)
		{
			try {
				var __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) doc) == null ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) surface) == null ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				__args [2] = new JniArgumentValue (pageIndex);
				__args [3] = new JniArgumentValue (startX);
				__args [4] = new JniArgumentValue (startY);
				__args [5] = new JniArgumentValue (drawSizeX);
				__args [6] = new JniArgumentValue (drawSizeY);
				// The bool overload of JniArgumentValue stores renderAnnot as a JNI boolean,
				// matching the Z at the end of the signature.
				__args [7] = new JniArgumentValue (renderAnnot);
				// The Z in this string is the only difference from the seven-argument renderPage
				// call; dropping it would resolve the other Java overload, which has one argument
				// fewer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPage.(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIIIZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (doc);
				global::System.GC.KeepAlive (surface);
			}
		}

		static Delegate cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII;
#pragma warning disable 0169
		static Delegate GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIHandler ()
		{
			// Lazy handler for renderPageBitmap; it has the same parameter shape as renderPage but
			// with a Bitmap in place of the Surface.
			if (cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII == null)
				cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIII_V) n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII);
			return cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII;
		}

		static void n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			// The Bitmap argument is wrapped without taking ownership of the incoming reference.
			global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer)!;
			__this.RenderPageBitmap (doc, bitmap, pageIndex, startX, startY, drawSizeX, drawSizeY);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPageBitmap' and count(parameter)=7 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[global::Android.Runtime.Register ("renderPageBitmap", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIII)V", "GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIHandler")]
		public virtual unsafe void RenderPageBitmap (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Graphics.Bitmap? bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY)
		{
			try {
				var __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) doc) == null ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				// The Bitmap is sent by its JNI handle; the pixel data is not copied into or out
				// of managed memory by this wrapper.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) bitmap) == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [2] = new JniArgumentValue (pageIndex);
				__args [3] = new JniArgumentValue (startX);
				__args [4] = new JniArgumentValue (startY);
				__args [5] = new JniArgumentValue (drawSizeX);
				__args [6] = new JniArgumentValue (drawSizeY);
				// Targets renderPageBitmap rather than renderPage; the class in the second
				// position, android.graphics.Bitmap, must match the Java declaration exactly.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPageBitmap.(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIII)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (doc);
				// bitmap stays reachable until the Java call returns, so the handle read into slot
				// 1 remains valid throughout.
				global::System.GC.KeepAlive (bitmap);
			}
		}

		static Delegate cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ;
#pragma warning disable 0169
		static Delegate GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZHandler ()
		{
			// Lazy handler for the renderPageBitmap overload with the trailing boolean flag.
			if (cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ == null)
				cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIIIZ_V) n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ);
			return cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ;
		}

		static void n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_doc, IntPtr native_bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, bool renderAnnot)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Shockwave.Pdfium.PdfDocument doc = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_doc, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Bitmap bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer)!;
			// Calls the eight-argument RenderPageBitmap overload, keeping the renderAnnot value
			// passed from Java.
			__this.RenderPageBitmap (doc, bitmap, pageIndex, startX, startY, drawSizeX, drawSizeY, renderAnnot);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPageBitmap' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean']]"
		[global::Android.Runtime.Register ("renderPageBitmap", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIIIZ)V", "GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZHandler")]
		public virtual unsafe void RenderPageBitmap (global::Com.Shockwave.Pdfium.PdfDocument? doc, global::Android.Graphics.Bitmap? bitmap, int pageIndex, int startX, int startY, int drawSizeX, int drawSizeY, bool renderAnnot)
		{
			try {
				var __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) doc) == null ? IntPtr.Zero : ((global::Java.Lang.Object) doc).Handle);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) bitmap) == null ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				__args [2] = new JniArgumentValue (pageIndex);
				__args [3] = new JniArgumentValue (startX);
				__args [4] = new JniArgumentValue (startY);
				__args [5] = new JniArgumentValue (drawSizeX);
				__args [6] = new JniArgumentValue (drawSizeY);
				// renderAnnot fills slot 7, the last position, matching the trailing Z in the
				// signature string.
				__args [7] = new JniArgumentValue (renderAnnot);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPageBitmap.(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIIIZ)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (doc);
				// As in the other render calls, both reference arguments are kept alive through
				// the JNI call.
				global::System.GC.KeepAlive (bitmap);
			}
		}

	}
}
