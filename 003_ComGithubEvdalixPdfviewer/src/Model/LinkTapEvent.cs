/*
 * Wraps the Java class LinkTapEvent so managed code can build one and read its fields. The
 * constructor creates the Java object through JNI, and each property getter calls the matching
 * Java getter through the shared _members table. Each static n_ method is the reverse path: Java
 * calls it through a delegate that its Get...Handler creates once and caches in a cb_ field.
 * Getters for floats return the JNI value directly. Getters for objects wrap the returned Java
 * reference in a managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/model/LinkTapEvent", DoNotGenerateAcw=true)]
	public class LinkTapEvent : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class binding that the constructor and every getter use; methods are
		/// looked up by the name-and-signature strings in each __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/model/LinkTapEvent", typeof (LinkTapEvent));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether this peer takes
		/// ownership of javaReference.
		/// </summary>
		protected LinkTapEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/constructor[@name='LinkTapEvent' and count(parameter)=6 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='android.graphics.RectF'] and parameter[6][@type='com.shockwave.pdfium.PdfDocument.Link']]"
		[Register (".ctor", "(FFFFLandroid/graphics/RectF;Lcom/shockwave/pdfium/PdfDocument$Link;)V", "")]
		public unsafe LinkTapEvent (float originalX, float originalY, float documentX, float documentY, global::Android.Graphics.RectF mappedLinkRect, global::Com.Shockwave.Pdfium.PdfDocument.Link link)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a nonzero value means a Java object is
			// already attached; returning keeps a second one from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The six slots must follow the JNI signature order, four floats then RectF then
				// Link, or the Java constructor receives the wrong arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (originalX);
				__args [1] = new JniArgumentValue (originalY);
				__args [2] = new JniArgumentValue (documentX);
				__args [3] = new JniArgumentValue (documentY);
				// A null managed argument is passed as a zero handle, which Java receives as null.
				__args [4] = new JniArgumentValue ((mappedLinkRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mappedLinkRect).Handle);
				__args [5] = new JniArgumentValue ((link == null) ? IntPtr.Zero : ((global::Java.Lang.Object) link).Handle);
				// Passing the runtime type lets a managed subclass be constructed through the same
				// signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(FFFFLandroid/graphics/RectF;Lcom/shockwave/pdfium/PdfDocument$Link;)V", ((object) this).GetType (), __args);
				// TransferLocalRef hands the new local reference to this peer, which then owns it;
				// FinishCreateInstance below must run after this so the handle is bound first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(FFFFLandroid/graphics/RectF;Lcom/shockwave/pdfium/PdfDocument$Link;)V", this, __args);
			} finally {
				// Keeps both wrappers reachable until the JNI calls return, so the handles copied
				// into __args stay valid during the call.
				GC.KeepAlive (mappedLinkRect);
				GC.KeepAlive (link);
			}
		}

		/// <summary>
		/// Cached callback for Java calls to getDocumentX, created on the first request by
		/// GetGetDocumentXHandler.
		/// </summary>
		static Delegate cb_getDocumentX;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getDocumentX' and count(parameter)=0]"
		public virtual unsafe float DocumentX {
			// Ties this getter to Java getDocumentX with signature ()F; the third string names the
			// handler method that supplies the Java-to-managed delegate.
			[Register ("getDocumentX", "()F", "GetGetDocumentXHandler")]
			get {
				const string __id = "getDocumentX.()F";

				try {
					// Makes a virtual call on the Java object and returns the float unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetDocumentXHandler ()
		{
			// Creates the delegate only when the cache is empty, so later requests reuse the same
			// instance.
			if (cb_getDocumentX == null)
				cb_getDocumentX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDocumentX);
			return cb_getDocumentX;
		}

		static float n_GetDocumentX (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java this pointer without taking ownership; reading the property below
			// dispatches to a managed override if one exists.
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DocumentX;
		}

		/// <summary>
		/// Cached callback for getDocumentY, filled on demand like the other cb_ fields.
		/// </summary>
		static Delegate cb_getDocumentY;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getDocumentY' and count(parameter)=0]"
		public virtual unsafe float DocumentY {
			[Register ("getDocumentY", "()F", "GetGetDocumentYHandler")]
			get {
				const string __id = "getDocumentY.()F";

				try {
					// Same virtual float call as DocumentX, keyed by the getDocumentY signature.
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetDocumentYHandler ()
		{
			if (cb_getDocumentY == null)
				cb_getDocumentY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDocumentY);
			return cb_getDocumentY;
		}

		static float n_GetDocumentY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DocumentY;
		}

		/// <summary>
		/// Cached callback for getLink, returning an object rather than a float.
		/// </summary>
		static Delegate cb_getLink;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getLink' and count(parameter)=0]"
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Link Link {
			[Register ("getLink", "()Lcom/shockwave/pdfium/PdfDocument$Link;", "GetGetLinkHandler")]
			get {
				const string __id = "getLink.()Lcom/shockwave/pdfium/PdfDocument$Link;";

				try {
					// Returns a JNI local reference to the Link, or a zero handle if Java returned
					// null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef makes the returned wrapper own the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Link> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetLinkHandler ()
		{
			if (cb_getLink == null)
				cb_getLink = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLink);
			return cb_getLink;
		}

		static IntPtr n_GetLink (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed Link back into a fresh local reference, which becomes the Java
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.Link);
		}

		/// <summary>
		/// Cached callback for getMappedLinkRect.
		/// </summary>
		static Delegate cb_getMappedLinkRect;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getMappedLinkRect' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.RectF MappedLinkRect {
			[Register ("getMappedLinkRect", "()Landroid/graphics/RectF;", "GetGetMappedLinkRectHandler")]
			get {
				const string __id = "getMappedLinkRect.()Landroid/graphics/RectF;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same ownership transfer as Link: the RectF wrapper takes over the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetMappedLinkRectHandler ()
		{
			if (cb_getMappedLinkRect == null)
				cb_getMappedLinkRect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMappedLinkRect);
			return cb_getMappedLinkRect;
		}

		static IntPtr n_GetMappedLinkRect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed RectF to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.MappedLinkRect);
		}

		/// <summary>
		/// Cached callback for getOriginalX; OriginalX and OriginalY follow the same float pattern
		/// as the document coordinates.
		/// </summary>
		static Delegate cb_getOriginalX;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getOriginalX' and count(parameter)=0]"
		public virtual unsafe float OriginalX {
			[Register ("getOriginalX", "()F", "GetGetOriginalXHandler")]
			get {
				const string __id = "getOriginalX.()F";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetOriginalXHandler ()
		{
			if (cb_getOriginalX == null)
				cb_getOriginalX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetOriginalX);
			return cb_getOriginalX;
		}

		static float n_GetOriginalX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, so a subclass override answers the Java call.
			return __this.OriginalX;
		}

		static Delegate cb_getOriginalY;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getOriginalY' and count(parameter)=0]"
		public virtual unsafe float OriginalY {
			[Register ("getOriginalY", "()F", "GetGetOriginalYHandler")]
			get {
				const string __id = "getOriginalY.()F";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetOriginalYHandler ()
		{
			if (cb_getOriginalY == null)
				cb_getOriginalY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetOriginalY);
			return cb_getOriginalY;
		}

		static float n_GetOriginalY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, so a subclass override answers the Java call.
			return __this.OriginalY;
		}
	}
}
