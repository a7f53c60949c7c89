/*
 * Exposes the Java class com/shockwave/pdfium/PdfiumCore to .NET code on Android. Each public
 * method packs its arguments into a stack-allocated JniArgumentValue array and calls the Java
 * method with the matching JNI signature through the shared _members table. It then turns any
 * returned Java reference or array into a managed value. Documents come back from the NewDocument
 * overloads as PdfDocument wrappers, and the page, metadata, link, mapping, rendering and
 * CloseDocument calls take such a wrapper as their first argument. For every virtual method, a
 * static n_ callback plus a lazily cached delegate lets Java calls reach a managed subclass
 * override, converting handles to wrappers on the way in and results to local references on the
 * way out.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Shockwave.Pdfium
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']"
	[global::Android.Runtime.Register ("com/shockwave/pdfium/PdfiumCore", DoNotGenerateAcw=true)]
	public class PdfiumCore : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class reference for com/shockwave/pdfium/PdfiumCore, read from the peer type
		/// that _members resolved. The new modifier hides the inherited property of the same name,
		/// so code in this class gets this class reference rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the single static _members instance, so every PdfiumCore wrapper and the base
		/// class resolve method IDs against one shared cache instead of looking them up per object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the base wrapper where this binding's own Java
		/// class sits. The runtime compares it with the instance's real type to choose between
		/// virtual and non-virtual calls into Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. A managed subclass of PdfiumCore has a different
		/// GetType(), and that difference is what marks a call as coming from a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the GetObject&lt;PdfiumCore&gt; calls in the
		/// callbacks below can end up here when no wrapper exists yet for the incoming handle. The
		/// transfer value decides whether this wrapper takes over the given reference or leaves it
		/// with the caller.
		/// </summary>
		protected PdfiumCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/constructor[@name='PdfiumCore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PdfiumCore (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so the
			// constructor returns without creating a second Java object for it.
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot for the Context. The stackalloc buffer lives only for this
			// constructor call, which is why the constructor is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Context goes to Java as a null reference (IntPtr.Zero) instead of failing
			// here; what the Java constructor then does with null is up to it.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Passing GetType() rather than typeof(PdfiumCore) lets a managed subclass create an
			// instance of its own Java counterpart class through the same (Context) constructor
			// signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			// TransferLocalRef hands the local reference from StartCreateInstance to this wrapper,
			// which keeps its own longer-lived reference and releases the local one, so nothing
			// else may delete it afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// The handle is bound before this second step. If the Java constructor runs here and
			// calls methods a subclass overrides, the callbacks can already map the Java object
			// back to this instance.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}


		/// <summary>
		/// Cached delegate for the closeDocument callback, null until its handler first runs. Each
		/// cb_ field below plays the same role for one Java method signature.
		/// </summary>
		static Delegate cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of CloseDocument's Register attribute. The runtime asks for
		/// this delegate when a managed subclass overrides CloseDocument, so that Java calls to
		/// closeDocument reach the override.
		/// </summary>
		static Delegate GetCloseDocument_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			// Built once and then reused. JNINativeWrapper.CreateDelegate wraps the n_ method so
			// that a managed exception thrown by the override is passed back to Java rather than
			// escaping across the native boundary. If two threads get here first at the same time,
			// each may build a delegate, and the last assignment is the one kept.
			if (cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CloseDocument_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_closeDocument_Lcom_shockwave_pdfium_PdfDocument_;
		}

		/// <summary>
		/// Called from Java: jnienv is the calling thread's JNI environment, native__this is the
		/// Java PdfiumCore, and native_p0 is the document reference. The parameter list must line
		/// up with the _JniMarshal_PPL_V delegate type used above.
		/// </summary>
		static void n_CloseDocument_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer, because references passed into a native method belong to the Java
			// caller and are released when it returns; the wrapper must not delete them.
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The document handle becomes a PdfDocument wrapper in the same way, without taking
			// ownership. A zero handle gives null.
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so the subclass override of CloseDocument runs here instead of the
			// Java implementation.
			__this.CloseDocument (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='closeDocument' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[Register ("closeDocument", "(Lcom/shockwave/pdfium/PdfDocument;)V", "GetCloseDocument_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe void CloseDocument (global::Com.Shockwave.Pdfium.PdfDocument p0)
		{
			// Single slot for the document argument. A stack buffer avoids allocating a heap array
			// on each call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null document is sent as a Java null. Whether closeDocument accepts that depends
			// on the Java method itself.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The key is the method name, a dot, then the JNI signature; _members resolves the
			// method ID once and caches it. When this is a managed subclass, the call goes
			// non-virtually to the Java implementation, so an override that calls base does not
			// loop back into itself. A Java exception thrown by the method comes back as a managed
			// exception from this call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("closeDocument.(Lcom/shockwave/pdfium/PdfDocument;)V", this, __args);
		}


		/// <summary>
		/// Delegate cache for the getDocumentMeta callback.
		/// </summary>
		static Delegate cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in GetDocumentMeta's Register attribute. It is consulted when a managed
		/// subclass overrides that method.
		/// </summary>
		static Delegate GetGetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			if (cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_getDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_;
		}

		/// <summary>
		/// Returns an IntPtr because the Java caller expects an object reference of the nested type
		/// PdfDocument$Meta.
		/// </summary>
		static IntPtr n_GetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a fresh local reference to the Meta that the
			// override returned, or IntPtr.Zero when the override returns null.
			return JNIEnv.ToLocalJniHandle (__this.GetDocumentMeta (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getDocumentMeta' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[Register ("getDocumentMeta", "(Lcom/shockwave/pdfium/PdfDocument;)Lcom/shockwave/pdfium/PdfDocument$Meta;", "GetGetDocumentMeta_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Meta GetDocumentMeta (global::Com.Shockwave.Pdfium.PdfDocument p0)
		{
			// One argument slot, holding the document reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// InvokeVirtualObjectMethod yields a local reference. With TransferLocalRef, GetObject
			// hands it to a Meta wrapper, either new or already existing, so no local reference is
			// left behind. A null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDocumentMeta.(Lcom/shockwave/pdfium/PdfDocument;)Lcom/shockwave/pdfium/PdfDocument$Meta;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getNumFd' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
		[Register ("getNumFd", "(Landroid/os/ParcelFileDescriptor;)I", "")]
		public static unsafe int GetNumFd (global::Android.OS.ParcelFileDescriptor p0)
		{
			// A static Java method: there is no receiver, no Register handler and no callback
			// pair, so managed code cannot override it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StaticMethods invokes getNumFd on the PdfiumCore class itself. The
			// ParcelFileDescriptor is passed by reference and the Java int comes back unchanged.
			var __rm = _members.StaticMethods.InvokeInt32Method ("getNumFd.(Landroid/os/ParcelFileDescriptor;)I", __args);
			return __rm;
		}


		/// <summary>
		/// Delegate cache for the getPageCount callback.
		/// </summary>
		static Delegate cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		/// <summary>
		/// Handler that the runtime uses when a subclass overrides GetPageCount.
		/// </summary>
		static Delegate GetGetPageCount_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			if (cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetPageCount_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_getPageCount_Lcom_shockwave_pdfium_PdfDocument_;
		}

		/// <summary>
		/// The override's int is returned straight to Java. Primitive results need no handle
		/// conversion or cleanup.
		/// </summary>
		static int n_GetPageCount_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageCount (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageCount' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[Register ("getPageCount", "(Lcom/shockwave/pdfium/PdfDocument;)I", "GetGetPageCount_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe int GetPageCount (global::Com.Shockwave.Pdfium.PdfDocument p0)
		{
			// One slot for the document reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The Java int result is returned as is. A Java exception raised inside getPageCount
			// surfaces here as a managed exception.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageCount.(Lcom/shockwave/pdfium/PdfDocument;)I", this, __args);
		}


		/// <summary>
		/// Delegate cache for getPageHeight; the delegate type adds an int parameter after the
		/// document reference.
		/// </summary>
		static Delegate cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetPageHeight's Register attribute.
		/// </summary>
		static Delegate GetGetPageHeight_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageHeight_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Two-argument callback. The int p1 arrives as a plain JNI int and is forwarded unchanged
		/// alongside the converted document.
		/// </summary>
		static int n_GetPageHeight_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageHeight (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageHeight' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("getPageHeight", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageHeight_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageHeight (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots filled in the order of (Lcom/shockwave/pdfium/PdfDocument;I)I. The
			// reference must come first and the int second, or the values would not match the
			// signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// Only the int result comes back; the Java method decides what p1 values it accepts.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageHeight.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		}


		/// <summary>
		/// Delegate cache for getPageHeightPoint. It is kept apart from the getPageHeight cache
		/// because the two are distinct Java methods.
		/// </summary>
		static Delegate cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetPageHeightPoint's Register attribute.
		/// </summary>
		static Delegate GetGetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Same argument shape as the getPageHeight callback, but it forwards to
		/// GetPageHeightPoint.
		/// </summary>
		static int n_GetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass can override this method independently of
			// GetPageHeight.
			return __this.GetPageHeightPoint (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageHeightPoint' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("getPageHeightPoint", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageHeightPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageHeightPoint (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots: the document reference, then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// Resolved under its own name and signature key, separately from getPageHeight, even
			// though the two signatures are identical.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageHeightPoint.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		}


		/// <summary>
		/// Delegate cache for the getPageLinks callback, whose Java result is a java.util.List.
		/// </summary>
		static Delegate cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetPageLinks's Register attribute.
		/// </summary>
		static Delegate GetGetPageLinks_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageLinks_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Returns an IntPtr because the Java caller receives a java.util.List reference, not a
		/// managed collection.
		/// </summary>
		static IntPtr n_GetPageLinks_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// JavaList<Link>.ToLocalJniHandle turns the override's IList into a java.util.List
			// local reference that the Java caller can use. A null list becomes a null reference.
			return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.ToLocalJniHandle (__this.GetPageLinks (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageLinks' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("getPageLinks", "(Lcom/shockwave/pdfium/PdfDocument;I)Ljava/util/List;", "GetGetPageLinks_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Link> GetPageLinks (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots: the document reference, then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// FromJniHandle presents the returned java.util.List as an IList<PdfDocument.Link> and
			// takes over its local reference. A null Java list gives null.
			return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPageLinks.(Lcom/shockwave/pdfium/PdfDocument;I)Ljava/util/List;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Delegate cache for the getPageSize callback.
		/// </summary>
		static Delegate cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetPageSize's Register attribute.
		/// </summary>
		static Delegate GetGetPageSize_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageSize_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Returns a reference, because the Java result type is com/shockwave/pdfium/util/Size.
		/// </summary>
		static IntPtr n_GetPageSize_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Size from the override becomes a new local reference for Java; null becomes
			// IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.GetPageSize (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageSize' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("getPageSize", "(Lcom/shockwave/pdfium/PdfDocument;I)Lcom/shockwave/pdfium/util/Size;", "GetGetPageSize_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.Size GetPageSize (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots: the document reference, then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// The Java Size object is surfaced as Com.Shockwave.Pdfium.Util.Size, and its wrapper
			// takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.Size> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPageSize.(Lcom/shockwave/pdfium/PdfDocument;I)Lcom/shockwave/pdfium/util/Size;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Delegate cache for the getPageWidth callback.
		/// </summary>
		static Delegate cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetPageWidth's Register attribute.
		/// </summary>
		static Delegate GetGetPageWidth_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageWidth_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Forwards the Java call to the virtual GetPageWidth, so an override's int is what Java
		/// receives.
		/// </summary>
		static int n_GetPageWidth_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageWidth (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageWidth' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("getPageWidth", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageWidth_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageWidth (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots in signature order: the document reference, then the int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// Int32 result of getPageWidth, returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageWidth.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		}


		/// <summary>
		/// Delegate cache for getPageWidthPoint, separate from the getPageWidth cache.
		/// </summary>
		static Delegate cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetPageWidthPoint's Register attribute.
		/// </summary>
		static Delegate GetGetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_getPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Same shape as the getPageWidth callback, but it forwards to GetPageWidthPoint.
		/// </summary>
		static int n_GetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetPageWidthPoint (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getPageWidthPoint' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("getPageWidthPoint", "(Lcom/shockwave/pdfium/PdfDocument;I)I", "GetGetPageWidthPoint_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe int GetPageWidthPoint (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots: the document reference, then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// Looked up under the getPageWidthPoint key, independently of getPageWidth.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getPageWidthPoint.(Lcom/shockwave/pdfium/PdfDocument;I)I", this, __args);
		}


		/// <summary>
		/// Delegate cache for the getTableOfContents callback.
		/// </summary>
		static Delegate cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from GetTableOfContents's Register attribute.
		/// </summary>
		static Delegate GetGetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_Handler ()
		{
			if (cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ == null)
				cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_);
			return cb_getTableOfContents_Lcom_shockwave_pdfium_PdfDocument_;
		}

		/// <summary>
		/// Takes only the document and returns a java.util.List reference to the Java caller.
		/// </summary>
		static IntPtr n_GetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's IList<Bookmark> is converted into a java.util.List local reference;
			// null maps to IntPtr.Zero.
			return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__this.GetTableOfContents (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='getTableOfContents' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.PdfDocument']]"
		[Register ("getTableOfContents", "(Lcom/shockwave/pdfium/PdfDocument;)Ljava/util/List;", "GetGetTableOfContents_Lcom_shockwave_pdfium_PdfDocument_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> GetTableOfContents (global::Com.Shockwave.Pdfium.PdfDocument p0)
		{
			// One slot, holding the document reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The returned java.util.List is exposed as IList<PdfDocument.Bookmark>, and the
			// wrapper owns the local reference.
			return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTableOfContents.(Lcom/shockwave/pdfium/PdfDocument;)Ljava/util/List;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Delegate cache for mapPageCoordsToDevice, the only callback here that takes double
		/// arguments.
		/// </summary>
		static Delegate cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from MapPageCoordsToDevice's Register attribute.
		/// </summary>
		static Delegate GetMapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDDHandler ()
		{
			if (cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD == null)
				cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIIIDD_L) n_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD);
			return cb_mapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD;
		}

		/// <summary>
		/// Beyond jnienv and the receiver, Java passes nine values: the document, six ints and two
		/// doubles, in the order IIIIIIDD of the signature.
		/// </summary>
		static IntPtr n_MapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7, double p8)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Point returned by the override goes back to Java as a local reference, or
			// IntPtr.Zero for null.
			return JNIEnv.ToLocalJniHandle (__this.MapPageCoordsToDevice (p0, p1, p2, p3, p4, p5, p6, p7, p8));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='mapPageCoordsToDevice' and count(parameter)=9 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='double'] and parameter[9][@type='double']]"
		[Register ("mapPageCoordsToDevice", "(Lcom/shockwave/pdfium/PdfDocument;IIIIIIDD)Landroid/graphics/Point;", "GetMapPageCoordsToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIIDDHandler")]
		public virtual unsafe global::Android.Graphics.Point MapPageCoordsToDevice (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7, double p8)
		{
			// Nine slots, one per Java parameter, filled strictly in signature order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The six int arguments occupy slots 1 through 6, each passed as a JNI int.
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// p7 and p8 use the double overload of JniArgumentValue, so these slots hold JNI
			// doubles, as the two D entries of the signature require.
			__args [7] = new JniArgumentValue (p7);
			__args [8] = new JniArgumentValue (p8);
			// Java returns an android.graphics.Point, which is wrapped as Android.Graphics.Point
			// and takes over the local reference; a null result gives null.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (_members.InstanceMethods.InvokeVirtualObjectMethod ("mapPageCoordsToDevice.(Lcom/shockwave/pdfium/PdfDocument;IIIIIIDD)Landroid/graphics/Point;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Delegate cache for mapRectToDevice, whose last argument and result are both RectF
		/// references.
		/// </summary>
		static Delegate cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from MapRectToDevice's Register attribute.
		/// </summary>
		static Delegate GetMapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_Handler ()
		{
			if (cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ == null)
				cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIIIL_L) n_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_);
			return cb_mapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_;
		}

		/// <summary>
		/// Because the last parameter is an object rather than a primitive, the callback receives a
		/// third IntPtr, native_p7, for the RectF.
		/// </summary>
		static IntPtr n_MapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5, int p6, IntPtr native_p7)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The incoming RectF is wrapped without taking ownership, like the other references
			// Java passes in.
			global::Android.Graphics.RectF p7 = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_p7, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapRectToDevice (p0, p1, p2, p3, p4, p5, p6, p7));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='mapRectToDevice' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='android.graphics.RectF']]"
		[Register ("mapRectToDevice", "(Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;)Landroid/graphics/RectF;", "GetMapRectToDevice_Lcom_shockwave_pdfium_PdfDocument_IIIIIILandroid_graphics_RectF_Handler")]
		public virtual unsafe global::Android.Graphics.RectF MapRectToDevice (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1, int p2, int p3, int p4, int p5, int p6, global::Android.Graphics.RectF p7)
		{
			// Eight slots: the document, six ints, then the RectF.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// The RectF goes over as a reference to the caller's Java object, and a null RectF
			// becomes a Java null.
			__args [7] = new JniArgumentValue (p7 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p7).Handle);
			// Whatever RectF the Java method returns is wrapped as a managed RectF that owns the
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (_members.InstanceMethods.InvokeVirtualObjectMethod ("mapRectToDevice.(Lcom/shockwave/pdfium/PdfDocument;IIIIIILandroid/graphics/RectF;)Landroid/graphics/RectF;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Delegate cache for the newDocument overload that takes only a ParcelFileDescriptor.
		/// </summary>
		static Delegate cb_newDocument_Landroid_os_ParcelFileDescriptor_;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the matching NewDocument overload. Each of the four overloads has
		/// its own cache and handler, because their signatures differ.
		/// </summary>
		static Delegate GetNewDocument_Landroid_os_ParcelFileDescriptor_Handler ()
		{
			if (cb_newDocument_Landroid_os_ParcelFileDescriptor_ == null)
				cb_newDocument_Landroid_os_ParcelFileDescriptor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NewDocument_Landroid_os_ParcelFileDescriptor_);
			return cb_newDocument_Landroid_os_ParcelFileDescriptor_;
		}

		/// <summary>
		/// Converts the file descriptor reference and returns the override's PdfDocument to Java.
		/// </summary>
		static IntPtr n_NewDocument_Landroid_os_ParcelFileDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelFileDescriptor p0 = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A null PdfDocument from the override reaches Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.NewDocument (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=1 and parameter[1][@type='android.os.ParcelFileDescriptor']]"
		[Register ("newDocument", "(Landroid/os/ParcelFileDescriptor;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_Landroid_os_ParcelFileDescriptor_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument NewDocument (global::Android.OS.ParcelFileDescriptor p0)
		{
			// One slot, holding the ParcelFileDescriptor reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned document is owned by a PdfDocument wrapper. That wrapper is what the
			// other methods take as their first argument, and what CloseDocument accepts.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (_members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.(Landroid/os/ParcelFileDescriptor;)Lcom/shockwave/pdfium/PdfDocument;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Delegate cache for the newDocument overload that takes a file descriptor and a String.
		/// </summary>
		static Delegate cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the (ParcelFileDescriptor, String) overload.
		/// </summary>
		static Delegate GetNewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_Handler ()
		{
			if (cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ == null)
				cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_);
			return cb_newDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_;
		}

		/// <summary>
		/// The String arrives as a separate reference, native_p1, next to the descriptor.
		/// </summary>
		static IntPtr n_NewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelFileDescriptor p0 = global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java string's characters are read into a managed string without taking ownership
			// of native_p1; a null reference gives null.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NewDocument (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=2 and parameter[1][@type='android.os.ParcelFileDescriptor'] and parameter[2][@type='java.lang.String']]"
		[Register ("newDocument", "(Landroid/os/ParcelFileDescriptor;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_Landroid_os_ParcelFileDescriptor_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument NewDocument (global::Android.OS.ParcelFileDescriptor p0, string p1)
		{
			// The Java string is created before the try block. If creation throws, there is no
			// reference to release, and the finally block is never entered.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots: the descriptor reference, then the new string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.(Landroid/os/ParcelFileDescriptor;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				// Ownership of the returned document reference passes to the wrapper before the
				// finally block runs.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both return and exception paths. Without it, each call would leave a
				// local string reference behind in the JNI local reference table, which is not
				// cleared while a managed thread keeps running.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}


		/// <summary>
		/// Delegate cache for the newDocument overload that takes a Java byte[].
		/// </summary>
		static Delegate cb_newDocument_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the NewDocument(byte[]) overload.
		/// </summary>
		static Delegate GetNewDocument_arrayBHandler ()
		{
			if (cb_newDocument_arrayB == null)
				cb_newDocument_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NewDocument_arrayB);
			return cb_newDocument_arrayB;
		}

		/// <summary>
		/// Java passes the byte array as a reference, native_p0, which the callback does not own.
		/// </summary>
		static IntPtr n_NewDocument_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray reads the Java byte[] into a managed byte[] so the override can work with
			// ordinary .NET bytes; a null reference gives null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result handle is taken before the array is copied back, so the override's return
			// value is fixed first.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewDocument (p0));
			// Writes the managed bytes back into the Java array after the override returns, so any
			// changes the override made are seen by the Java caller. A null array has nothing to
			// copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("newDocument", "([B)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_arrayBHandler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument NewDocument (byte[] p0)
		{
			// NewArray creates a Java byte[] with the contents of p0. For example, a 3-byte p0
			// gives a 3-element Java array; a null p0 gives a Java null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java method receives the array reference, not the managed array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.([B)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and the delete run only for a non-null p0, because no Java array
				// exists for null.
				if (p0 != null) {
					// Runs in finally, so it also happens when Java throws. If the Java method
					// changed element 0 of its 3-element array, that value is written into p0[0]
					// here.
					JNIEnv.CopyArray (native_p0, p0);
					// Releases the array's local reference after the copy-back, which still needs
					// the reference.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}


		/// <summary>
		/// Delegate cache for the newDocument overload that takes a byte[] and a String.
		/// </summary>
		static Delegate cb_newDocument_arrayBLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the (byte[], String) overload.
		/// </summary>
		static Delegate GetNewDocument_arrayBLjava_lang_String_Handler ()
		{
			if (cb_newDocument_arrayBLjava_lang_String_ == null)
				cb_newDocument_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_NewDocument_arrayBLjava_lang_String_);
			return cb_newDocument_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Receives two references from Java: the byte array and the string.
		/// </summary>
		static IntPtr n_NewDocument_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The array and string are converted separately; either may arrive as null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.NewDocument (p0, p1));
			// Bytes changed by the override are pushed back into the caller's Java array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='newDocument' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("newDocument", "([BLjava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetNewDocument_arrayBLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument NewDocument (byte[] p0, string p1)
		{
			// Both Java objects are created before the try block, array first. If the string
			// creation then throws, the array's local reference is not deleted here.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Creates a Java string from p1; a null p1 is passed on as a Java null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The Java parameter order is byte[] then String, matching ([BLjava/lang/String;).
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("newDocument.([BLjava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The array cleanup depends only on p0, while the string reference is released
				// unconditionally below.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Deleting the string reference last keeps repeated calls from piling up local
				// references.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}


		/// <summary>
		/// Delegate cache for the two-argument openPage, which returns a single Java long.
		/// </summary>
		static Delegate cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from OpenPage(PdfDocument, int).
		/// </summary>
		static Delegate GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IHandler ()
		{
			if (cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I == null)
				cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_J) n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I);
			return cb_openPage_Lcom_shockwave_pdfium_PdfDocument_I;
		}

		/// <summary>
		/// Returns a JNI long (J) directly, so no handle conversion is needed on the way back to
		/// Java.
		/// </summary>
		static long n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.OpenPage (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='openPage' and count(parameter)=2 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int']]"
		[Register ("openPage", "(Lcom/shockwave/pdfium/PdfDocument;I)J", "GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IHandler")]
		public virtual unsafe long OpenPage (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1)
		{
			// Two slots: the document reference, then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			// InvokeVirtualInt64Method matches the J return type. The 64-bit value is returned
			// unchanged, and its meaning is defined by the Java method.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("openPage.(Lcom/shockwave/pdfium/PdfDocument;I)J", this, __args);
		}


		/// <summary>
		/// Delegate cache for the three-argument openPage, which returns a long[] instead of a
		/// long.
		/// </summary>
		static Delegate cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from OpenPage(PdfDocument, int, int).
		/// </summary>
		static Delegate GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IIHandler ()
		{
			if (cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II == null)
				cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II);
			return cb_openPage_Lcom_shockwave_pdfium_PdfDocument_II;
		}

		/// <summary>
		/// Returns an IntPtr because the Java caller expects an array reference for the [J result.
		/// </summary>
		static IntPtr n_OpenPage_Lcom_shockwave_pdfium_PdfDocument_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewArray creates a new Java long[] holding the override's values and returns its
			// local reference; a null array maps to a Java null.
			return JNIEnv.NewArray (__this.OpenPage (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='openPage' and count(parameter)=3 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("openPage", "(Lcom/shockwave/pdfium/PdfDocument;II)[J", "GetOpenPage_Lcom_shockwave_pdfium_PdfDocument_IIHandler")]
		public virtual unsafe long[] OpenPage (global::Com.Shockwave.Pdfium.PdfDocument p0, int p1, int p2)
		{
			// Three slots: the document reference and the two ints, in signature order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// GetArray reads the returned Java long[] into a managed long[] and, with
			// TransferLocalRef, releases the local reference; for example, a Java array of three
			// longs becomes a managed long[3] with the same values.
			return (long[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("openPage.(Lcom/shockwave/pdfium/PdfDocument;II)[J", this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		}


		/// <summary>
		/// Delegate cache for renderPage with a Surface and five ints.
		/// </summary>
		static Delegate cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the seven-argument RenderPage overload.
		/// </summary>
		static Delegate GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIHandler ()
		{
			if (cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII == null)
				cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIII_V) n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII);
			return cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII;
		}

		/// <summary>
		/// Two references, the document and the Surface, plus five ints. The void result means
		/// nothing is returned to Java.
		/// </summary>
		static void n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Surface is wrapped without taking ownership, the same as the document.
			global::Android.Views.Surface p1 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RenderPage (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPage' and count(parameter)=7 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.view.Surface'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("renderPage", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIII)V", "GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIHandler")]
		public virtual unsafe void RenderPage (global::Com.Shockwave.Pdfium.PdfDocument p0, global::Android.Views.Surface p1, int p2, int p3, int p4, int p5, int p6)
		{
			// Seven slots for (PdfDocument, Surface, IIIII).
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The Surface goes over as a reference, or as a Java null when it is null; this method
			// neither keeps nor releases it.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// A void call. For a managed subclass it goes non-virtually to the Java renderPage, so
			// an override calling base reaches Java and not itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPage.(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIII)V", this, __args);
		}


		/// <summary>
		/// Delegate cache for the renderPage overload with a trailing boolean.
		/// </summary>
		static Delegate cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the eight-argument RenderPage overload.
		/// </summary>
		static Delegate GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZHandler ()
		{
			if (cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ == null)
				cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIIIZ_V) n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ);
			return cb_renderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ;
		}

		/// <summary>
		/// Same as the seven-argument callback plus p7, which arrives as a managed bool.
		/// </summary>
		static void n_RenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6, bool p7)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.Surface p1 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The boolean is forwarded unchanged to the overriding method.
			__this.RenderPage (p0, p1, p2, p3, p4, p5, p6, p7);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPage' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.view.Surface'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean']]"
		[Register ("renderPage", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIIIZ)V", "GetRenderPage_Lcom_shockwave_pdfium_PdfDocument_Landroid_view_Surface_IIIIIZHandler")]
		public virtual unsafe void RenderPage (global::Com.Shockwave.Pdfium.PdfDocument p0, global::Android.Views.Surface p1, int p2, int p3, int p4, int p5, int p6, bool p7)
		{
			// Eight slots, with the boolean last.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// The bool overload of JniArgumentValue stores a JNI boolean, which is what the
			// trailing Z in the signature requires.
			__args [7] = new JniArgumentValue (p7);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPage.(Lcom/shockwave/pdfium/PdfDocument;Landroid/view/Surface;IIIIIZ)V", this, __args);
		}


		/// <summary>
		/// Delegate cache for renderPageBitmap with a Bitmap and five ints.
		/// </summary>
		static Delegate cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the seven-argument RenderPageBitmap overload.
		/// </summary>
		static Delegate GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIHandler ()
		{
			if (cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII == null)
				cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIII_V) n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII);
			return cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII;
		}

		/// <summary>
		/// Same shape as the Surface callback, but the second reference is an
		/// android.graphics.Bitmap.
		/// </summary>
		static void n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Bitmap is wrapped without taking ownership.
			global::Android.Graphics.Bitmap p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RenderPageBitmap (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPageBitmap' and count(parameter)=7 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("renderPageBitmap", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIII)V", "GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIHandler")]
		public virtual unsafe void RenderPageBitmap (global::Com.Shockwave.Pdfium.PdfDocument p0, global::Android.Graphics.Bitmap p1, int p2, int p3, int p4, int p5, int p6)
		{
			// Seven slots for (PdfDocument, Bitmap, IIIII).
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The Bitmap is passed by reference, so the Java method works on the same Java object
			// that the caller's Bitmap wrapper refers to.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// A void call, resolved under the renderPageBitmap key with its full signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPageBitmap.(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIII)V", this, __args);
		}


		/// <summary>
		/// Delegate cache for renderPageBitmap with a trailing boolean.
		/// </summary>
		static Delegate cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ;
#pragma warning disable 0169
		/// <summary>
		/// Handler linked from the eight-argument RenderPageBitmap overload.
		/// </summary>
		static Delegate GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZHandler ()
		{
			if (cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ == null)
				cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLIIIIIZ_V) n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ);
			return cb_renderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ;
		}

		/// <summary>
		/// Adds p7 as a bool to the seven-argument callback shape.
		/// </summary>
		static void n_RenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6, bool p7)
		{
			global::Com.Shockwave.Pdfium.PdfiumCore __this = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfiumCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.PdfDocument p0 = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RenderPageBitmap (p0, p1, p2, p3, p4, p5, p6, p7);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.shockwave.pdfium']/class[@name='PdfiumCore']/method[@name='renderPageBitmap' and count(parameter)=8 and parameter[1][@type='com.shockwave.pdfium.PdfDocument'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='boolean']]"
		[Register ("renderPageBitmap", "(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIIIZ)V", "GetRenderPageBitmap_Lcom_shockwave_pdfium_PdfDocument_Landroid_graphics_Bitmap_IIIIIZHandler")]
		public virtual unsafe void RenderPageBitmap (global::Com.Shockwave.Pdfium.PdfDocument p0, global::Android.Graphics.Bitmap p1, int p2, int p3, int p4, int p5, int p6, bool p7)
		{
			// Eight slots, with the boolean last.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// Stored as a JNI boolean, to match the Z at the end of the signature.
			__args [7] = new JniArgumentValue (p7);
			// Because overloads share a name, only the full signature string keeps this call apart
			// from the seven-argument renderPageBitmap.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("renderPageBitmap.(Lcom/shockwave/pdfium/PdfDocument;Landroid/graphics/Bitmap;IIIIIZ)V", this, __args);
		}

		/// <summary>
		/// The single lookup object for com/shockwave/pdfium/PdfiumCore, shared by every member
		/// above. Its class name must match the Register attribute on the class, or method
		/// resolution fails. As a static field initializer, it runs before the field is first read,
		/// so the properties and methods above can rely on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/shockwave/pdfium/PdfiumCore", typeof (PdfiumCore));
	}
}
