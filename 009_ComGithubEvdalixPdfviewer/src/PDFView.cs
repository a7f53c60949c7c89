/*
 * Exposes the Java view class com/github/evdalix/pdfviewer/PDFView to managed code as an Android
 * RelativeLayout, and its public properties and methods all forward their work through JNI to the
 * Java implementation. Calls run in two directions. Managed callers use the public members, which
 * pack arguments into a JniArgumentValue array and invoke the Java method named by an
 * "name.signature" id through the shared static _members table. Java calls that reach managed
 * overrides land in the static n_ methods, which the runtime finds through delegates that the
 * Get...Handler methods build once and cache in cb_ fields. The Register attributes tie each
 * member to its Java name, its JNI signature and, for overridable members, the handler getter.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Com.Github.Evdalix.Pdfviewer.Link;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Com.Github.Evdalix.Pdfviewer.Source;
using Com.Github.Evdalix.Pdfviewer.Util;
using Com.Shockwave.Pdfium;
using Com.Shockwave.Pdfium.Util;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Util;

namespace Com.Github.Evdalix.Pdfviewer
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']"
	[global::Android.Runtime.Register("com/github/evdalix/pdfviewer/PDFView", DoNotGenerateAcw=true)]
	public partial class PDFView : global::Android.Widget.RelativeLayout
	{

		/// <summary>
		/// Register maps this constant to the Java field DEFAULT_MAX_SCALE. Because it is a C#
		/// const, its value 3.0 is compiled into every managed caller, so changing it means
		/// rebuilding those callers too.
		/// </summary>
		[global::Android.Runtime.Register("DEFAULT_MAX_SCALE")]
		public const float DefaultMaxScale = (float) 3.0;

		/// <summary>
		/// 1.75 lies between the minimum of 1.0 and the maximum of 3.0, so the three defaults stay
		/// ordered min &lt; mid &lt; max.
		/// </summary>
		[global::Android.Runtime.Register("DEFAULT_MID_SCALE")]
		public const float DefaultMidScale = (float) 1.75;

		/// <summary>
		/// 1.0 is the lowest of the three default scales. Like the other two, it is fixed at
		/// compile time for managed callers.
		/// </summary>
		[global::Android.Runtime.Register("DEFAULT_MIN_SCALE")]
		public const float DefaultMinScale = (float) 1.0;

		/// <summary>
		/// This is the JNI class handle of com/github/evdalix/pdfviewer/PDFView. Code that needs
		/// the raw Java class for this type reads it from here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// This is the same JNI class handle that ThresholdClass returns, taken from the
				// single static _members table.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's member table, so base invocations and lookups resolve
		/// against the Java PDFView class instead of the RelativeLayout one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares the object's actual class with this threshold. When the object is
		/// exactly PDFView, InvokeVirtual calls use normal virtual dispatch. When it is a managed
		/// subclass, they call the Java method non-virtually, so an override that calls base does
		/// not loop back through Java into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed side of the threshold above. The runtime checks GetType() against it
		/// to choose virtual or non-virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java PDFView handle that already exists, and
		/// no new Java object is created. The transfer argument says whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected PDFView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once for the type and keyed by the JNI class name. Every __id string in this class
		/// is resolved against it, so each id must match the Java name and signature exactly, or
		/// the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/PDFView", typeof (PDFView));
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/constructor[@name='PDFView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PDFView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java itself created the object and the runtime is
			// attaching this managed peer to it. Returning here prevents a second Java instance
			// from being built.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature of the Java constructor that takes a Context and an AttributeSet
			// and returns void.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			// Two argument slots are allocated on the stack. They live only for this constructor
			// call, which is all the JNI calls below need.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Context is passed to Java as IntPtr.Zero, which Java sees as null.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// IAttributeSet is an interface, so the cast to Java.Lang.Object is what reaches
			// Handle. A non-null argument that is not a Java.Lang.Object throws
			// InvalidCastException at this point.
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Passing the runtime type means that, for a managed subclass, the Java class created
			// is that subclass's own Java wrapper class rather than plain PDFView, so Java sees
			// its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The local reference from StartCreateInstance is handed to this wrapper before the
			// Java constructor runs. Any Java callback into an override during construction can
			// then already find this managed peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// This step runs the Java constructor on the instance that was allocated above. It has
			// to come after SetHandle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Caches the delegate that Java uses to reach a managed override of CurrentPage. It starts
		/// as null.
		/// </summary>
		static Delegate cb_getCurrentPage;
		static Delegate GetGetCurrentPageHandler ()
		{
			// The delegate is built only on the first request and reused after that.
			// JNINativeWrapper wraps it so exceptions are handled at the JNI boundary.
			if (cb_getCurrentPage == null)
				cb_getCurrentPage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCurrentPage);
			// The runtime finds this getter through the name given as the third argument of the
			// Register attribute on CurrentPage.
			return cb_getCurrentPage;
		}

		/// <summary>
		/// Java calls this static entry point when a managed subclass overrides CurrentPage. The
		/// jnienv and native__this pointers come straight from the JNI call.
		/// </summary>
		static int n_GetCurrentPage (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the native__this reference belongs to the calling JNI
			// frame and must not be released by the wrapper.
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The read goes through the virtual property, so a managed override supplies the value
			// that is returned to Java.
			return __this.CurrentPage;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getCurrentPage' and count(parameter)=0]"
		public virtual unsafe int CurrentPage {
			// The Register attribute gives the Java method name, its JNI signature "()I" (no
			// arguments, returns int) and the name of the handler getter that Java uses for
			// overrides.
			[Register ("getCurrentPage", "()I", "GetGetCurrentPageHandler")]
			get {
				// The id joins the Java name and the JNI signature with a dot. _members resolves
				// the Java method from this string.
				const string __id = "getCurrentPage.()I";
			
				// A null argument pointer is passed because the method takes no parameters. The
				// int comes back unchanged from Java.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of CurrentXOffset. It follows the same lazy pattern as
		/// cb_getCurrentPage.
		/// </summary>
		static Delegate cb_getCurrentXOffset;
		static Delegate GetGetCurrentXOffsetHandler ()
		{
			// The delegate is created on first use only.
			if (cb_getCurrentXOffset == null)
				cb_getCurrentXOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentXOffset);
			return cb_getCurrentXOffset;
		}

		/// <summary>
		/// Java reaches a managed override of CurrentXOffset through this entry point. The float
		/// value goes back to Java unchanged.
		/// </summary>
		static float n_GetCurrentXOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentXOffset;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getCurrentXOffset' and count(parameter)=0]"
		public virtual unsafe float CurrentXOffset {
			// The signature "()F" means no arguments and a 32-bit float result, which maps to C#
			// float.
			[Register ("getCurrentXOffset", "()F", "GetGetCurrentXOffsetHandler")]
			get {
				const string __id = "getCurrentXOffset.()F";
			
				// InvokeVirtualSingleMethod is used because Single is the runtime's name for a
				// 32-bit float.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of CurrentYOffset.
		/// </summary>
		static Delegate cb_getCurrentYOffset;
		static Delegate GetGetCurrentYOffsetHandler ()
		{
			if (cb_getCurrentYOffset == null)
				cb_getCurrentYOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCurrentYOffset);
			return cb_getCurrentYOffset;
		}

		/// <summary>
		/// Mirrors n_GetCurrentXOffset for the vertical offset.
		/// </summary>
		static float n_GetCurrentYOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentYOffset;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getCurrentYOffset' and count(parameter)=0]"
		public virtual unsafe float CurrentYOffset {
			[Register ("getCurrentYOffset", "()F", "GetGetCurrentYOffsetHandler")]
			get {
				// The id has the form "name.signature" and must match the Java method exactly.
				const string __id = "getCurrentYOffset.()F";
			
				// Returns the Java float unchanged. Nothing is converted or clamped on the managed
				// side.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of DocumentMeta. This property returns an object
		/// rather than a primitive.
		/// </summary>
		static Delegate cb_getDocumentMeta;
		static Delegate GetGetDocumentMetaHandler ()
		{
			if (cb_getDocumentMeta == null)
				cb_getDocumentMeta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocumentMeta);
			return cb_getDocumentMeta;
		}

		/// <summary>
		/// Returns a handle instead of an object, because JNI can only pass references back to
		/// Java.
		/// </summary>
		static IntPtr n_GetDocumentMeta (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local JNI reference that the Java caller receives.
			// A null result becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.DocumentMeta);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getDocumentMeta' and count(parameter)=0]"
		public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Meta DocumentMeta {
			// In the signature, "$" in PdfDocument$Meta marks Meta as a nested class of
			// PdfDocument on the Java side.
			[Register ("getDocumentMeta", "()Lcom/shockwave/pdfium/PdfDocument$Meta;", "GetGetDocumentMetaHandler")]
			get {
				const string __id = "getDocumentMeta.()Lcom/shockwave/pdfium/PdfDocument$Meta;";
			
				// The Java method returns an object reference, which arrives here as a local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes this wrapper take over the local reference. A null
				// reference from Java yields a null Meta.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Meta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of IsAnnotationRendering.
		/// </summary>
		static Delegate cb_isAnnotationRendering;
		static Delegate GetIsAnnotationRenderingHandler ()
		{
			if (cb_isAnnotationRendering == null)
				cb_isAnnotationRendering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAnnotationRendering);
			return cb_isAnnotationRendering;
		}

		/// <summary>
		/// Java gets a managed override's boolean through this entry point.
		/// </summary>
		static bool n_IsAnnotationRendering (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnnotationRendering;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isAnnotationRendering' and count(parameter)=0]"
		public virtual unsafe bool IsAnnotationRendering {
			// The signature "()Z" means no arguments and a Java boolean result.
			[Register ("isAnnotationRendering", "()Z", "GetIsAnnotationRenderingHandler")]
			get {
				const string __id = "isAnnotationRendering.()Z";
			
				// The Java boolean is converted to a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of IsAntialiasing.
		/// </summary>
		static Delegate cb_isAntialiasing;
		static Delegate GetIsAntialiasingHandler ()
		{
			if (cb_isAntialiasing == null)
				cb_isAntialiasing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAntialiasing);
			return cb_isAntialiasing;
		}

		/// <summary>
		/// Forwards a Java call to the virtual IsAntialiasing property, so a managed override
		/// supplies the value.
		/// </summary>
		static bool n_IsAntialiasing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAntialiasing;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isAntialiasing' and count(parameter)=0]"
		public virtual unsafe bool IsAntialiasing {
			[Register ("isAntialiasing", "()Z", "GetIsAntialiasingHandler")]
			get {
				// The Java name is "isAntialiasing" with signature "()Z".
				const string __id = "isAntialiasing.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of IsBestQuality. The value is read here, and
		/// UseBestQuality, which is registered separately, is the method that passes a flag in.
		/// </summary>
		static Delegate cb_isBestQuality;
		static Delegate GetIsBestQualityHandler ()
		{
			if (cb_isBestQuality == null)
				cb_isBestQuality = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBestQuality);
			return cb_isBestQuality;
		}

		/// <summary>
		/// This is the Java entry point for a managed override of IsBestQuality.
		/// </summary>
		static bool n_IsBestQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBestQuality;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isBestQuality' and count(parameter)=0]"
		public virtual unsafe bool IsBestQuality {
			[Register ("isBestQuality", "()Z", "GetIsBestQualityHandler")]
			get {
				// This property has only a getter. Changing the setting goes through
				// UseBestQuality instead.
				const string __id = "isBestQuality.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of IsRecycled. Recycle is a separate method further
		/// down.
		/// </summary>
		static Delegate cb_isRecycled;
		static Delegate GetIsRecycledHandler ()
		{
			if (cb_isRecycled == null)
				cb_isRecycled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecycled);
			return cb_isRecycled;
		}

		/// <summary>
		/// Forwards to the virtual IsRecycled property.
		/// </summary>
		static bool n_IsRecycled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRecycled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isRecycled' and count(parameter)=0]"
		public virtual unsafe bool IsRecycled {
			[Register ("isRecycled", "()Z", "GetIsRecycledHandler")]
			get {
				// The JNI signature "()Z" returns a boolean.
				const string __id = "isRecycled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of IsSwipeVertical.
		/// </summary>
		static Delegate cb_isSwipeVertical;
		static Delegate GetIsSwipeVerticalHandler ()
		{
			if (cb_isSwipeVertical == null)
				cb_isSwipeVertical = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSwipeVertical);
			return cb_isSwipeVertical;
		}

		/// <summary>
		/// Forwards a Java call to the virtual IsSwipeVertical property.
		/// </summary>
		static bool n_IsSwipeVertical (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSwipeVertical;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isSwipeVertical' and count(parameter)=0]"
		public virtual unsafe bool IsSwipeVertical {
			[Register ("isSwipeVertical", "()Z", "GetIsSwipeVerticalHandler")]
			get {
				// The Java name is "isSwipeVertical" with signature "()Z".
				const string __id = "isSwipeVertical.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of IsZooming.
		/// </summary>
		static Delegate cb_isZooming;
		static Delegate GetIsZoomingHandler ()
		{
			if (cb_isZooming == null)
				cb_isZooming = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsZooming);
			return cb_isZooming;
		}

		/// <summary>
		/// Forwards to the virtual IsZooming property, so a managed override answers Java.
		/// </summary>
		static bool n_IsZooming (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsZooming;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isZooming' and count(parameter)=0]"
		public virtual unsafe bool IsZooming {
			[Register ("isZooming", "()Z", "GetIsZoomingHandler")]
			get {
				// The Java name is "isZooming" with signature "()Z".
				const string __id = "isZooming.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// MaxZoom registers its getter and setter separately, so each accessor has its own cache
		/// field and handler.
		/// </summary>
		static Delegate cb_getMaxZoom;
		static Delegate GetGetMaxZoomHandler ()
		{
			if (cb_getMaxZoom == null)
				cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMaxZoom);
			return cb_getMaxZoom;
		}

		/// <summary>
		/// Java reaches an overridden MaxZoom getter through this entry point.
		/// </summary>
		static float n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoom;
		}

		/// <summary>
		/// The _F suffix names the single float parameter of setMaxZoom. It keeps this cache
		/// distinct from the getter's.
		/// </summary>
		static Delegate cb_setMaxZoom_F;
		static Delegate GetSetMaxZoom_FHandler ()
		{
			if (cb_setMaxZoom_F == null)
				cb_setMaxZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMaxZoom_F);
			return cb_setMaxZoom_F;
		}

		/// <summary>
		/// The incoming float p0 is assigned through the virtual setter, so a managed override
		/// receives it.
		/// </summary>
		static void n_SetMaxZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value goes through the property, not straight to Java. A subclass that overrides
			// the setter therefore controls what happens next.
			__this.MaxZoom = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getMaxZoom' and count(parameter)=0]"
		public virtual unsafe float MaxZoom {
			// The getter maps to Java getMaxZoom with signature "()F".
			[Register ("getMaxZoom", "()F", "GetGetMaxZoomHandler")]
			get {
				const string __id = "getMaxZoom.()F";
			
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			// The setter maps to Java setMaxZoom with signature "(F)V": one float in, no result.
			[Register ("setMaxZoom", "(F)V", "GetSetMaxZoom_FHandler")]
			set {
				const string __id = "setMaxZoom.(F)V";
				// One stack slot holds the implicit setter value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Any float is packed as it is, including NaN or a negative number. No range check
				// happens on the managed side.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Caches the delegate for overrides of MidZoom. It follows the same lazy pattern as the
		/// other getters.
		/// </summary>
		static Delegate cb_getMidZoom;
		static Delegate GetGetMidZoomHandler ()
		{
			if (cb_getMidZoom == null)
				cb_getMidZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMidZoom);
			return cb_getMidZoom;
		}

		/// <summary>
		/// Forwards a Java call to this class's MidZoom property.
		/// </summary>
		static float n_GetMidZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MidZoom;
		}

		/// <summary>
		/// Java calls this entry point when a managed subclass overrides OnBitmapRendered. Both the
		/// view and the PagePart arrive as raw handles.
		/// </summary>
		static void n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The PagePart handle is wrapped with DoNotTransfer because the calling JNI frame
			// still owns the reference. A null handle gives a null p0.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.PagePart> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBitmapRendered (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='onBitmapRendered' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.model.PagePart']]"
		[Register ("onBitmapRendered", "(Lcom/github/evdalix/pdfviewer/model/PagePart;)V", "GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler")]
		public virtual unsafe void OnBitmapRendered (global::Com.Github.Evdalix.Pdfviewer.Model.PagePart p0)
		{
			// The signature takes one com.github.evdalix.pdfviewer.model.PagePart and returns
			// void.
			const string __id = "onBitmapRendered.(Lcom/github/evdalix/pdfviewer/model/PagePart;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null PagePart is sent to Java as IntPtr.Zero.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The call returns nothing, so the void invoke variant is used.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the delegate for overrides of Recycle.
		/// </summary>
		static Delegate cb_recycle;
		static Delegate GetRecycleHandler ()
		{
			if (cb_recycle == null)
				cb_recycle = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Recycle);
			return cb_recycle;
		}

		/// <summary>
		/// Forwards a Java call to the virtual Recycle method.
		/// </summary>
		static void n_Recycle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Recycle ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='recycle' and count(parameter)=0]"
		[Register ("recycle", "()V", "GetRecycleHandler")]
		public virtual unsafe void Recycle ()
		{
			// The signature "()V" takes no arguments and returns nothing.
			const string __id = "recycle.()V";
			
			// With no arguments, a null argument pointer is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate for overrides of ResetZoom.
		/// </summary>
		static Delegate cb_resetZoom;
		static Delegate GetResetZoomHandler ()
		{
			if (cb_resetZoom == null)
				cb_resetZoom = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetZoom);
			return cb_resetZoom;
		}

		/// <summary>
		/// Forwards a Java call to the virtual ResetZoom method.
		/// </summary>
		static void n_ResetZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetZoom ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='resetZoom' and count(parameter)=0]"
		[Register ("resetZoom", "()V", "GetResetZoomHandler")]
		public virtual unsafe void ResetZoom ()
		{
			// The Java name is "resetZoom" with signature "()V".
			const string __id = "resetZoom.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate for overrides of ResetZoomWithAnimation. It is kept apart from
		/// ResetZoom because the two Java methods have different names.
		/// </summary>
		static Delegate cb_resetZoomWithAnimation;
		static Delegate GetResetZoomWithAnimationHandler ()
		{
			if (cb_resetZoomWithAnimation == null)
				cb_resetZoomWithAnimation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetZoomWithAnimation);
			return cb_resetZoomWithAnimation;
		}

		/// <summary>
		/// Forwards a Java call to the virtual ResetZoomWithAnimation method.
		/// </summary>
		static void n_ResetZoomWithAnimation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetZoomWithAnimation ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='resetZoomWithAnimation' and count(parameter)=0]"
		[Register ("resetZoomWithAnimation", "()V", "GetResetZoomWithAnimationHandler")]
		public virtual unsafe void ResetZoomWithAnimation ()
		{
			// The Java name is "resetZoomWithAnimation" with signature "()V".
			const string __id = "resetZoomWithAnimation.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The _FZ suffix encodes the parameter types of setPositionOffset: a float followed by a
		/// boolean.
		/// </summary>
		static Delegate cb_setPositionOffset_FZ;
		static Delegate GetSetPositionOffset_FZHandler ()
		{
			// The Action type lists the JNI environment, the instance handle, the float and the
			// bool, matching the parameters of n_SetPositionOffset_FZ.
			if (cb_setPositionOffset_FZ == null)
				cb_setPositionOffset_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, bool>) n_SetPositionOffset_FZ);
			return cb_setPositionOffset_FZ;
		}

		/// <summary>
		/// Java passes the float and the boolean directly, with no wrapping needed for primitives.
		/// </summary>
		static void n_SetPositionOffset_FZ (IntPtr jnienv, IntPtr native__this, float p0, bool p1)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPositionOffset (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='setPositionOffset' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='boolean']]"
		[Register ("setPositionOffset", "(FZ)V", "GetSetPositionOffset_FZHandler")]
		public virtual unsafe void SetPositionOffset (float p0, bool p1)
		{
			// The signature "(FZ)V" takes a float and a boolean and returns void.
			const string __id = "setPositionOffset.(FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The slot order must follow the signature: slot 0 holds the float and slot 1 holds
			// the boolean. Swapping them would send the wrong values to Java.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the delegate for overrides of StopFling.
		/// </summary>
		static Delegate cb_stopFling;
		static Delegate GetStopFlingHandler ()
		{
			if (cb_stopFling == null)
				cb_stopFling = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopFling);
			return cb_stopFling;
		}

		/// <summary>
		/// Forwards a Java call to the virtual StopFling method.
		/// </summary>
		static void n_StopFling (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopFling ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='stopFling' and count(parameter)=0]"
		[Register ("stopFling", "()V", "GetStopFlingHandler")]
		public virtual unsafe void StopFling ()
		{
			// The Java name is "stopFling" with signature "()V".
			const string __id = "stopFling.()V";
			
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate for overrides of ToCurrentScale. It is a Func because the method
		/// returns a float.
		/// </summary>
		static Delegate cb_toCurrentScale_F;
		static Delegate GetToCurrentScale_FHandler ()
		{
			if (cb_toCurrentScale_F == null)
				cb_toCurrentScale_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ToCurrentScale_F);
			return cb_toCurrentScale_F;
		}

		/// <summary>
		/// The override's float result goes straight back to Java.
		/// </summary>
		static float n_ToCurrentScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToCurrentScale (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='toCurrentScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toCurrentScale", "(F)F", "GetToCurrentScale_FHandler")]
		public virtual unsafe float ToCurrentScale (float p0)
		{
			// The signature "(F)F" takes one float and returns one float.
			const string __id = "toCurrentScale.(F)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The conversion is done entirely in Java. The managed side neither clamps nor rounds
			// the result.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Caches the delegate for overrides of ToRealScale, which has the same float-to-float
		/// shape as ToCurrentScale.
		/// </summary>
		static Delegate cb_toRealScale_F;
		static Delegate GetToRealScale_FHandler ()
		{
			if (cb_toRealScale_F == null)
				cb_toRealScale_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ToRealScale_F);
			return cb_toRealScale_F;
		}

		/// <summary>
		/// Forwards a Java call to the virtual ToRealScale method.
		/// </summary>
		static float n_ToRealScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToRealScale (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='toRealScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toRealScale", "(F)F", "GetToRealScale_FHandler")]
		public virtual unsafe float ToRealScale (float p0)
		{
			// The Java name is "toRealScale" with signature "(F)F".
			const string __id = "toRealScale.(F)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java float unchanged.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// The _Z suffix names the single boolean parameter of useBestQuality.
		/// </summary>
		static Delegate cb_useBestQuality_Z;
		static Delegate GetUseBestQuality_ZHandler ()
		{
			if (cb_useBestQuality_Z == null)
				cb_useBestQuality_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UseBestQuality_Z);
			return cb_useBestQuality_Z;
		}

		/// <summary>
		/// The bool from Java is passed straight to the virtual method.
		/// </summary>
		static void n_UseBestQuality_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseBestQuality (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='useBestQuality' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("useBestQuality", "(Z)V", "GetUseBestQuality_ZHandler")]
		public virtual unsafe void UseBestQuality (bool p0)
		{
			// The signature "(Z)V" takes one boolean and returns void. IsBestQuality reads the
			// related value back through a separate call.
			const string __id = "useBestQuality.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The suffix encodes a float followed by an android.graphics.PointF. The cache is specific
		/// to zoomCenteredRelativeTo.
		/// </summary>
		static Delegate cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
		static Delegate GetZoomCenteredRelativeTo_FLandroid_graphics_PointF_Handler ()
		{
			// The PointF appears in the Action type as IntPtr because it reaches this class as a
			// JNI handle.
			if (cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ == null)
				cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr>) n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_);
			return cb_zoomCenteredRelativeTo_FLandroid_graphics_PointF_;
		}

		/// <summary>
		/// The point arrives as native_p1 and has to be wrapped before the managed override can use
		/// it.
		/// </summary>
		static void n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, float p0, IntPtr native_p1)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The point is wrapped with DoNotTransfer because the JNI frame keeps ownership of the
			// reference. A null handle gives a null PointF.
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ZoomCenteredRelativeTo (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomCenteredRelativeTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.graphics.PointF']]"
		[Register ("zoomCenteredRelativeTo", "(FLandroid/graphics/PointF;)V", "GetZoomCenteredRelativeTo_FLandroid_graphics_PointF_Handler")]
		public virtual unsafe void ZoomCenteredRelativeTo (float p0, global::Android.Graphics.PointF p1)
		{
			// The signature takes a float and a PointF object and returns void.
			const string __id = "zoomCenteredRelativeTo.(FLandroid/graphics/PointF;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null PointF is sent to Java as IntPtr.Zero. Otherwise its existing Java handle is
			// reused.
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the delegate for overrides of ZoomCenteredTo. It is separate from
		/// ZoomCenteredRelativeTo because the Java names differ even though the signatures match.
		/// </summary>
		static Delegate cb_zoomCenteredTo_FLandroid_graphics_PointF_;
		static Delegate GetZoomCenteredTo_FLandroid_graphics_PointF_Handler ()
		{
			if (cb_zoomCenteredTo_FLandroid_graphics_PointF_ == null)
				cb_zoomCenteredTo_FLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr>) n_ZoomCenteredTo_FLandroid_graphics_PointF_);
			return cb_zoomCenteredTo_FLandroid_graphics_PointF_;
		}

		/// <summary>
		/// Mirrors n_ZoomCenteredRelativeTo_FLandroid_graphics_PointF_ but calls ZoomCenteredTo.
		/// </summary>
		static void n_ZoomCenteredTo_FLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, float p0, IntPtr native_p1)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ZoomCenteredTo (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomCenteredTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='android.graphics.PointF']]"
		[Register ("zoomCenteredTo", "(FLandroid/graphics/PointF;)V", "GetZoomCenteredTo_FLandroid_graphics_PointF_Handler")]
		public virtual unsafe void ZoomCenteredTo (float p0, global::Android.Graphics.PointF p1)
		{
			// The Java name is "zoomCenteredTo" with the same "(FLandroid/graphics/PointF;)V"
			// shape.
			const string __id = "zoomCenteredTo.(FLandroid/graphics/PointF;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null point becomes a Java null, as it does in ZoomCenteredRelativeTo.
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the delegate for overrides of ZoomTo.
		/// </summary>
		static Delegate cb_zoomTo_F;
		static Delegate GetZoomTo_FHandler ()
		{
			if (cb_zoomTo_F == null)
				cb_zoomTo_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ZoomTo_F);
			return cb_zoomTo_F;
		}

		/// <summary>
		/// Forwards the float from Java to the virtual ZoomTo method.
		/// </summary>
		static void n_ZoomTo_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomTo (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomTo' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("zoomTo", "(F)V", "GetZoomTo_FHandler")]
		public virtual unsafe void ZoomTo (float p0)
		{
			// The signature "(F)V" takes one float and returns void.
			const string __id = "zoomTo.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Two overloads of zoomWithAnimation exist. The _F and _FFF suffixes keep their caches and
		/// handlers apart.
		/// </summary>
		static Delegate cb_zoomWithAnimation_F;
		static Delegate GetZoomWithAnimation_FHandler ()
		{
			if (cb_zoomWithAnimation_F == null)
				cb_zoomWithAnimation_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ZoomWithAnimation_F);
			return cb_zoomWithAnimation_F;
		}

		/// <summary>
		/// Java reaches the one-float overload through this entry point.
		/// </summary>
		static void n_ZoomWithAnimation_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomWithAnimation (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomWithAnimation' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("zoomWithAnimation", "(F)V", "GetZoomWithAnimation_FHandler")]
		public virtual unsafe void ZoomWithAnimation (float p0)
		{
			// The "(F)V" signature picks the one-argument Java overload. The id string is what
			// decides which overload runs.
			const string __id = "zoomWithAnimation.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Caches the delegate for the three-float overload of zoomWithAnimation.
		/// </summary>
		static Delegate cb_zoomWithAnimation_FFF;
		static Delegate GetZoomWithAnimation_FFFHandler ()
		{
			if (cb_zoomWithAnimation_FFF == null)
				cb_zoomWithAnimation_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_ZoomWithAnimation_FFF);
			return cb_zoomWithAnimation_FFF;
		}

		/// <summary>
		/// The three floats arrive in the order of the Java parameters and are passed on in that
		/// same order.
		/// </summary>
		static void n_ZoomWithAnimation_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomWithAnimation (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='zoomWithAnimation' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("zoomWithAnimation", "(FFF)V", "GetZoomWithAnimation_FFFHandler")]
		public virtual unsafe void ZoomWithAnimation (float p0, float p1, float p2)
		{
			// The "(FFF)V" signature selects the three-float Java overload instead of "(F)V".
			const string __id = "zoomWithAnimation.(FFF)V";
			// Three stack slots are allocated, one for each float.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			// The slots match the parameters one to one: slot 0 is p0, slot 1 is p1 and slot 2 is
			// p2. The same order must be kept so Java receives the values correctly.
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']"
		public partial class Configurator : global::Java.Lang.Object
		{

		}

	}
}
