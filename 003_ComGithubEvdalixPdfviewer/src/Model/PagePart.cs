/*
 * Wraps the Java class PagePart so managed code can create one and read its page number, bitmap,
 * bounds and thumbnail flag, and can read or write its cache order. The constructor builds the
 * Java object through JNI with five arguments. The properties forward to Java getters, and one
 * setter, through the shared _members table. Static n_ methods let Java call back into managed
 * code, including a managed override, through delegates that each Get...Handler creates once and
 * caches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/model/PagePart", DoNotGenerateAcw=true)]
	public class PagePart : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class binding shared by the constructor, getters and setter; each call looks up
		/// its method by the name-and-signature string in __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/model/PagePart", typeof (PagePart));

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
		/// Wraps an existing Java PagePart; transfer decides whether this peer owns javaReference.
		/// </summary>
		protected PagePart (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/constructor[@name='PagePart' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='android.graphics.Bitmap'] and parameter[3][@type='android.graphics.RectF'] and parameter[4][@type='boolean'] and parameter[5][@type='int']]"
		[Register (".ctor", "(ILandroid/graphics/Bitmap;Landroid/graphics/RectF;ZI)V", "")]
		public unsafe PagePart (int page, global::Android.Graphics.Bitmap renderedBitmap, global::Android.Graphics.RectF pageRelativeBounds, bool thumbnail, int cacheOrder)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Five slots in JNI signature order: int, Bitmap, RectF, boolean, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (page);
				// A null bitmap or bounds is sent as a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue ((renderedBitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) renderedBitmap).Handle);
				__args [2] = new JniArgumentValue ((pageRelativeBounds == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageRelativeBounds).Handle);
				__args [3] = new JniArgumentValue (thumbnail);
				__args [4] = new JniArgumentValue (cacheOrder);
				// Start returns the new object's local reference, SetHandle adopts it, and Finish
				// completes construction; this order binds the handle before the constructor
				// finishes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILandroid/graphics/Bitmap;Landroid/graphics/RectF;ZI)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILandroid/graphics/Bitmap;Landroid/graphics/RectF;ZI)V", this, __args);
			} finally {
				// Keeps the bitmap and bounds wrappers alive until the JNI calls complete, so
				// their handles in __args remain valid.
				GC.KeepAlive (renderedBitmap);
				GC.KeepAlive (pageRelativeBounds);
			}
		}

		/// <summary>
		/// Cached callback for getCacheOrder, built lazily by GetGetCacheOrderHandler.
		/// </summary>
		static Delegate cb_getCacheOrder;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/method[@name='getCacheOrder' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/method[@name='setCacheOrder' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int CacheOrder {
			[Register ("getCacheOrder", "()I", "GetGetCacheOrderHandler")]
			get {
				const string __id = "getCacheOrder.()I";

				try {
					// Virtual Java call that returns the int directly.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Java setCacheOrder has signature (I)V and is routed back to managed code through
			// GetSetCacheOrder_IHandler.
			[Register ("setCacheOrder", "(I)V", "GetSetCacheOrder_IHandler")]
			set {
				const string __id = "setCacheOrder.(I)V";

				try {
					// A single stack slot carries the new value to the Java setter.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate GetGetCacheOrderHandler ()
		{
			// Builds the delegate only when none is cached.
			if (cb_getCacheOrder == null)
				cb_getCacheOrder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCacheOrder);
			return cb_getCacheOrder;
		}

		static int n_GetCacheOrder (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java this pointer without taking ownership; the getter then returns the
			// managed value.
			global::Com.Github.Evdalix.Pdfviewer.Model.PagePart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CacheOrder;
		}

		/// <summary>
		/// Cached callback for Java calls to setCacheOrder.
		/// </summary>
		static Delegate cb_setCacheOrder_I;

		static Delegate GetSetCacheOrder_IHandler ()
		{
			if (cb_setCacheOrder_I == null)
				cb_setCacheOrder_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCacheOrder_I);
			return cb_setCacheOrder_I;
		}

		static void n_SetCacheOrder_I (IntPtr jnienv, IntPtr native__this, int cacheOrder)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.PagePart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning the property routes Java's setter call through any managed override.
			__this.CacheOrder = cacheOrder;
		}

		/// <summary>
		/// Cached callback for isThumbnail.
		/// </summary>
		static Delegate cb_isThumbnail;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/method[@name='isThumbnail' and count(parameter)=0]"
		public virtual unsafe bool IsThumbnail {
			[Register ("isThumbnail", "()Z", "GetIsThumbnailHandler")]
			get {
				const string __id = "isThumbnail.()Z";

				try {
					// JNI boolean result returned as a C# bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetIsThumbnailHandler ()
		{
			if (cb_isThumbnail == null)
				cb_isThumbnail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsThumbnail);
			return cb_isThumbnail;
		}

		static bool n_IsThumbnail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.PagePart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThumbnail;
		}

		/// <summary>
		/// Cached callback for getPage.
		/// </summary>
		static Delegate cb_getPage;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/method[@name='getPage' and count(parameter)=0]"
		public virtual unsafe int Page {
			[Register ("getPage", "()I", "GetGetPageHandler")]
			get {
				const string __id = "getPage.()I";

				try {
					// Int call like CacheOrder, with the getPage signature.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetPageHandler ()
		{
			if (cb_getPage == null)
				cb_getPage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPage);
			return cb_getPage;
		}

		static int n_GetPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.PagePart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Page;
		}

		/// <summary>
		/// Cached callback for getPageRelativeBounds.
		/// </summary>
		static Delegate cb_getPageRelativeBounds;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/method[@name='getPageRelativeBounds' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.RectF PageRelativeBounds {
			[Register ("getPageRelativeBounds", "()Landroid/graphics/RectF;", "GetGetPageRelativeBoundsHandler")]
			get {
				const string __id = "getPageRelativeBounds.()Landroid/graphics/RectF;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The RectF wrapper takes ownership of the returned local reference; a zero
					// handle from Java stands for null.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetPageRelativeBoundsHandler ()
		{
			if (cb_getPageRelativeBounds == null)
				cb_getPageRelativeBounds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPageRelativeBounds);
			return cb_getPageRelativeBounds;
		}

		static IntPtr n_GetPageRelativeBounds (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.PagePart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed RectF back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.PageRelativeBounds);
		}

		/// <summary>
		/// Cached callback for getRenderedBitmap.
		/// </summary>
		static Delegate cb_getRenderedBitmap;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='PagePart']/method[@name='getRenderedBitmap' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Bitmap RenderedBitmap {
			[Register ("getRenderedBitmap", "()Landroid/graphics/Bitmap;", "GetGetRenderedBitmapHandler")]
			get {
				const string __id = "getRenderedBitmap.()Landroid/graphics/Bitmap;";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The Bitmap wrapper takes over the local reference returned by Java.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetRenderedBitmapHandler ()
		{
			if (cb_getRenderedBitmap == null)
				cb_getRenderedBitmap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRenderedBitmap);
			return cb_getRenderedBitmap;
		}

		static IntPtr n_GetRenderedBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Model.PagePart __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Bitmap to Java as a new local reference, so a subclass override
			// supplies the value.
			return JNIEnv.ToLocalJniHandle (__this.RenderedBitmap);
		}
	}
}
