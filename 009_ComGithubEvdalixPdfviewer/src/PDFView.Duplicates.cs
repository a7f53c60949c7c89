// Members of 009's PDFView and PDFView.Configurator that 010 binds too: 010's copies build, these stay out of the build (see README).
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
	public partial class PDFView : global::Android.Widget.RelativeLayout
	{
		/// <summary>
		/// Caches the marshaling delegate for Java's setMidZoom. It stays null until the runtime
		/// first asks GetSetMidZoom_FHandler for it, and every later request gets this same
		/// instance.
		/// </summary>
		static Delegate cb_setMidZoom_F;
		/// <summary>
		/// The Register attribute on MidZoom's setter names this method. The runtime calls it when
		/// a managed subclass overrides the setter, because Java then needs a native method that
		/// routes setMidZoom(float) into managed code.
		/// </summary>
		static Delegate GetSetMidZoom_FHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_SetMidZoom_F so that a managed exception
			// thrown inside it is reported through the Android runtime. Without the wrap, the
			// exception would unwind straight through the Java frames.
			if (cb_setMidZoom_F == null)
				cb_setMidZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMidZoom_F);
			return cb_setMidZoom_F;
		}
		/// <summary>
		/// This is the entry point from Java. jnienv is the calling thread's JNI environment and
		/// native__this is the Java PDFView. The float needs no conversion because a JNI jfloat and
		/// a C# float have the same layout.
		/// </summary>
		static void n_SetMidZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			// GetObject finds or creates the managed peer of the Java object. It uses
			// DoNotTransfer because the handle belongs to the JNI call frame, and Java frees it
			// when the call returns.
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Going through the managed property lets a C# override of MidZoom's setter run when
			// Java calls setMidZoom.
			__this.MidZoom = p0;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getMidZoom' and count(parameter)=0]"
		public virtual unsafe float MidZoom {
			// The getter's handler name refers to a delegate for getMidZoom. "()F" is the JNI
			// signature: no arguments and a float result.
			[Register ("getMidZoom", "()F", "GetGetMidZoomHandler")]
			get {
				// The key is the Java name plus the JNI signature. _members turns it into a Java
				// method ID on first use and reuses that ID for later calls.
				const string __id = "getMidZoom.()F";
			
				// When this is exactly a PDFView, InvokeVirtualSingleMethod calls the Java method
				// virtually. When this is a managed subclass, it calls PDFView's own method
				// non-virtually, so a C# override that calls base does not loop back into itself.
				// null stands for an empty argument list.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			// setMidZoom takes a float and returns void, written "(F)V". The runtime uses
			// GetSetMidZoom_FHandler only when a subclass overrides this setter.
			[Register ("setMidZoom", "(F)V", "GetSetMidZoom_FHandler")]
			set {
				const string __id = "setMidZoom.(F)V";
				// One argument slot is allocated on the stack, so the call puts nothing on the
				// managed heap. This stackalloc is why the property is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float assigned to MidZoom is stored in the slot as a JNI jvalue.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		/// <summary>
		/// Same lazy caching for getMinZoom. This delegate takes the JNI environment and the Java
		/// object and returns a float.
		/// </summary>
		static Delegate cb_getMinZoom;
		/// <summary>
		/// The getter attribute of MinZoom names this handler. It builds the delegate from
		/// n_GetMinZoom on the first request.
		/// </summary>
		static Delegate GetGetMinZoomHandler ()
		{
			if (cb_getMinZoom == null)
				cb_getMinZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMinZoom);
			return cb_getMinZoom;
		}
		/// <summary>
		/// Called from Java's getMinZoom when a managed subclass has replaced that getter.
		/// Returning __this.MinZoom runs the override.
		/// </summary>
		static float n_GetMinZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinZoom;
		}
		/// <summary>
		/// Delegate for setMinZoom, built from n_SetMinZoom_F the first time the runtime asks for
		/// it.
		/// </summary>
		static Delegate cb_setMinZoom_F;
		static Delegate GetSetMinZoom_FHandler ()
		{
			if (cb_setMinZoom_F == null)
				cb_setMinZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMinZoom_F);
			return cb_setMinZoom_F;
		}
		static void n_SetMinZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JNI float p0 becomes the value assigned to the managed setter, so an override
			// sees exactly what Java passed.
			__this.MinZoom = p0;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getMinZoom' and count(parameter)=0]"
		public virtual unsafe float MinZoom {
			// No MinZoom field is kept on the managed side. Every read crosses JNI into the Java
			// view and returns its current value.
			[Register ("getMinZoom", "()F", "GetGetMinZoomHandler")]
			get {
				const string __id = "getMinZoom.()F";
			
				// Each get is a JNI call, so code that reads MinZoom often can hold the value in a
				// local instead of crossing JNI each time.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setMinZoom", "(F)V", "GetSetMinZoom_FHandler")]
			set {
				// setMinZoom(float) gets its own key. The value is packed into one slot and the
				// void method is invoked the same way as MidZoom's setter.
				const string __id = "setMinZoom.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		/// <summary>
		/// Cached delegate for getPageCount. Its Func returns an int, matching JNI's jint.
		/// </summary>
		static Delegate cb_getPageCount;
		static Delegate GetGetPageCountHandler ()
		{
			if (cb_getPageCount == null)
				cb_getPageCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPageCount);
			return cb_getPageCount;
		}
		/// <summary>
		/// Lets Java read the page count through a managed override of PageCount.
		/// </summary>
		static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PageCount;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPageCount' and count(parameter)=0]"
		public virtual unsafe int PageCount {
			// Only a getter is registered, so PageCount is read-only from C#. "()I" marks an int
			// result.
			[Register ("getPageCount", "()I", "GetGetPageCountHandler")]
			get {
				const string __id = "getPageCount.()I";
			
				// InvokeVirtualInt32Method returns the jint directly, with no conversion step.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}
		/// <summary>
		/// getPageFitPolicy returns a Java object, so this delegate's result is an IntPtr handle
		/// rather than a value.
		/// </summary>
		static Delegate cb_getPageFitPolicy;
		static Delegate GetGetPageFitPolicyHandler ()
		{
			if (cb_getPageFitPolicy == null)
				cb_getPageFitPolicy = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPageFitPolicy);
			return cb_getPageFitPolicy;
		}
		static IntPtr n_GetPageFitPolicy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the FitPolicy from the managed
			// property, or IntPtr.Zero for null. The Java caller owns that reference after the
			// return.
			return JNIEnv.ToLocalJniHandle (__this.PageFitPolicy);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPageFitPolicy' and count(parameter)=0]"
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy PageFitPolicy {
			// The signature names the Java return class after an L and ends it with a semicolon,
			// which is how JNI spells object types.
			[Register ("getPageFitPolicy", "()Lcom/github/evdalix/pdfviewer/util/FitPolicy;", "GetGetPageFitPolicyHandler")]
			get {
				const string __id = "getPageFitPolicy.()Lcom/github/evdalix/pdfviewer/util/FitPolicy;";
			
				// The object result comes back as a local reference inside __rm.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over that local reference and release it.
				// GetObject reuses the managed wrapper if one already exists for the same Java
				// object, and gives null for a null handle.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Delegate for getPositionOffset, which returns a float.
		/// </summary>
		static Delegate cb_getPositionOffset;
		static Delegate GetGetPositionOffsetHandler ()
		{
			if (cb_getPositionOffset == null)
				cb_getPositionOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPositionOffset);
			return cb_getPositionOffset;
		}
		static float n_GetPositionOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PositionOffset;
		}
		/// <summary>
		/// Delegate for setPositionOffset. The Action has no result because the Java setter returns
		/// void.
		/// </summary>
		static Delegate cb_setPositionOffset_F;
		static Delegate GetSetPositionOffset_FHandler ()
		{
			if (cb_setPositionOffset_F == null)
				cb_setPositionOffset_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPositionOffset_F);
			return cb_setPositionOffset_F;
		}
		static void n_SetPositionOffset_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's setPositionOffset(float) is forwarded into the managed PositionOffset setter,
			// so an override gets the raw float.
			__this.PositionOffset = p0;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPositionOffset' and count(parameter)=0]"
		public virtual unsafe float PositionOffset {
			// PositionOffset can be read and written. The getter and the setter each carry their
			// own Register name, signature and handler.
			[Register ("getPositionOffset", "()F", "GetGetPositionOffsetHandler")]
			get {
				const string __id = "getPositionOffset.()F";
			
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setPositionOffset", "(F)V", "GetSetPositionOffset_FHandler")]
			set {
				const string __id = "setPositionOffset.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float is passed on as it is. This code checks no range, so Java alone
				// decides which offsets it accepts.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		/// <summary>
		/// Delegate for isSwipeEnabled. Java names this boolean getter with "is", and the C#
		/// property SwipeEnabled drops that prefix.
		/// </summary>
		static Delegate cb_isSwipeEnabled;
		static Delegate GetIsSwipeEnabledHandler ()
		{
			if (cb_isSwipeEnabled == null)
				cb_isSwipeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSwipeEnabled);
			return cb_isSwipeEnabled;
		}
		static bool n_IsSwipeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Func's bool result goes back to Java as a JNI jboolean.
			return __this.SwipeEnabled;
		}
		/// <summary>
		/// Delegate for setSwipeEnabled. The suffix _Z stands for its single boolean parameter, Z
		/// being JNI's letter for boolean.
		/// </summary>
		static Delegate cb_setSwipeEnabled_Z;
		static Delegate GetSetSwipeEnabled_ZHandler ()
		{
			if (cb_setSwipeEnabled_Z == null)
				cb_setSwipeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSwipeEnabled_Z);
			return cb_setSwipeEnabled_Z;
		}
		static void n_SetSwipeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SwipeEnabled = p0;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='isSwipeEnabled' and count(parameter)=0]"
		public virtual unsafe bool SwipeEnabled {
			// "()Z" means no arguments and a boolean result.
			[Register ("isSwipeEnabled", "()Z", "GetIsSwipeEnabledHandler")]
			get {
				const string __id = "isSwipeEnabled.()Z";
			
				// InvokeVirtualBooleanMethod turns the jboolean back into a C# bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setSwipeEnabled", "(Z)V", "GetSetSwipeEnabled_ZHandler")]
			set {
				const string __id = "setSwipeEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is stored in the argument slot as a JNI boolean.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		/// <summary>
		/// Delegate for getTableOfContents, whose result is a java.util.List handle.
		/// </summary>
		static Delegate cb_getTableOfContents;
		static Delegate GetGetTableOfContentsHandler ()
		{
			if (cb_getTableOfContents == null)
				cb_getTableOfContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTableOfContents);
			return cb_getTableOfContents;
		}
		static IntPtr n_GetTableOfContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<Bookmark>.ToLocalJniHandle turns the managed list into a java.util.List
			// local reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__this.TableOfContents);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getTableOfContents' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> TableOfContents {
			// The JNI signature says only java/util/List. The element type Bookmark comes from the
			// binding, because Java erases the list's generic type.
			[Register ("getTableOfContents", "()Ljava/util/List;", "GetGetTableOfContentsHandler")]
			get {
				const string __id = "getTableOfContents.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Java list as an IList<Bookmark> and takes over
				// its local reference. Elements are fetched from the Java list when they are read.
				return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Delegate for getZoom, which returns a float.
		/// </summary>
		static Delegate cb_getZoom;
		static Delegate GetGetZoomHandler ()
		{
			if (cb_getZoom == null)
				cb_getZoom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetZoom);
			return cb_getZoom;
		}
		static float n_GetZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Zoom, so an override decides the value Java reads.
			return __this.Zoom;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getZoom' and count(parameter)=0]"
		public virtual unsafe float Zoom {
			// Unlike MinZoom and MidZoom, Zoom registers only a getter, so C# code can read it but
			// not assign it.
			[Register ("getZoom", "()F", "GetGetZoomHandler")]
			get {
				const string __id = "getZoom.()F";
			
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}
		/// <summary>
		/// Delegate for doRenderDuringScale(). It is bound as a method, so callers use parentheses.
		/// </summary>
		static Delegate cb_doRenderDuringScale;
		static Delegate GetDoRenderDuringScaleHandler ()
		{
			if (cb_doRenderDuringScale == null)
				cb_doRenderDuringScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DoRenderDuringScale);
			return cb_doRenderDuringScale;
		}
		static bool n_DoRenderDuringScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java calls this with no arguments. The bool from the managed method goes back as a
			// jboolean.
			return __this.DoRenderDuringScale ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='doRenderDuringScale' and count(parameter)=0]"
		[Register ("doRenderDuringScale", "()Z", "GetDoRenderDuringScaleHandler")]
		public virtual unsafe bool DoRenderDuringScale ()
		{
			const string __id = "doRenderDuringScale.()Z";
			
			// No arguments, so null replaces the argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
		/// <summary>
		/// Delegate for documentFitsView(), a query with no arguments that returns a boolean.
		/// </summary>
		static Delegate cb_documentFitsView;
		static Delegate GetDocumentFitsViewHandler ()
		{
			if (cb_documentFitsView == null)
				cb_documentFitsView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DocumentFitsView);
			return cb_documentFitsView;
		}
		static bool n_DocumentFitsView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to DocumentFitsView on the managed peer, so an override decides the
			// answer Java sees.
			return __this.DocumentFitsView ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='documentFitsView' and count(parameter)=0]"
		[Register ("documentFitsView", "()Z", "GetDocumentFitsViewHandler")]
		public virtual unsafe bool DocumentFitsView ()
		{
			// Same "()Z" signature as isSwipeEnabled. Only the method names keep the two method
			// IDs apart.
			const string __id = "documentFitsView.()Z";
			
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
		/// <summary>
		/// Delegate for PDFView's enableAnnotationRendering(boolean), which returns void. The
		/// Configurator below has a method of the same name that returns the builder, with its own
		/// delegate and cache field.
		/// </summary>
		static Delegate cb_enableAnnotationRendering_Z;
		static Delegate GetEnableAnnotationRendering_ZHandler ()
		{
			if (cb_enableAnnotationRendering_Z == null)
				cb_enableAnnotationRendering_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAnnotationRendering_Z);
			return cb_enableAnnotationRendering_Z;
		}
		static void n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the boolean to the managed method; nothing is returned to Java.
			__this.EnableAnnotationRendering (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableAnnotationRendering' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableAnnotationRendering", "(Z)V", "GetEnableAnnotationRendering_ZHandler")]
		public virtual unsafe void EnableAnnotationRendering (bool p0)
		{
			// "(Z)V" means one boolean in and nothing out.
			const string __id = "enableAnnotationRendering.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for enableAntialiasing(boolean) on the view itself. The Configurator has a
		/// separate chaining variant with the same name.
		/// </summary>
		static Delegate cb_enableAntialiasing_Z;
		static Delegate GetEnableAntialiasing_ZHandler ()
		{
			if (cb_enableAntialiasing_Z == null)
				cb_enableAntialiasing_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableAntialiasing_Z);
			return cb_enableAntialiasing_Z;
		}
		static void n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 reaches the managed EnableAntialiasing unchanged.
			__this.EnableAntialiasing (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableAntialiasing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableAntialiasing", "(Z)V", "GetEnableAntialiasing_ZHandler")]
		public virtual unsafe void EnableAntialiasing (bool p0)
		{
			// Key for the void variant. The Configurator's key differs only in its return type,
			// which is enough for JNI to treat them as different methods.
			const string __id = "enableAntialiasing.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for enableRenderDuringScale(boolean). DoRenderDuringScale above is the query
		/// with the matching name.
		/// </summary>
		static Delegate cb_enableRenderDuringScale_Z;
		static Delegate GetEnableRenderDuringScale_ZHandler ()
		{
			if (cb_enableRenderDuringScale_Z == null)
				cb_enableRenderDuringScale_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableRenderDuringScale_Z);
			return cb_enableRenderDuringScale_Z;
		}
		static void n_EnableRenderDuringScale_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the flag on to the managed method.
			__this.EnableRenderDuringScale (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='enableRenderDuringScale' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableRenderDuringScale", "(Z)V", "GetEnableRenderDuringScale_ZHandler")]
		public virtual unsafe void EnableRenderDuringScale (bool p0)
		{
			// One boolean argument and a void result.
			const string __id = "enableRenderDuringScale.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for fitToWidth(int). The suffix _I marks the int parameter.
		/// </summary>
		static Delegate cb_fitToWidth_I;
		static Delegate GetFitToWidth_IHandler ()
		{
			if (cb_fitToWidth_I == null)
				cb_fitToWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_FitToWidth_I);
			return cb_fitToWidth_I;
		}
		static void n_FitToWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int arrives as a jint and goes straight to the managed FitToWidth.
			__this.FitToWidth (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fitToWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fitToWidth", "(I)V", "GetFitToWidth_IHandler")]
		public virtual unsafe void FitToWidth (int p0)
		{
			// "(I)V" means one int and no result.
			const string __id = "fitToWidth.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for fromAsset(String). The suffix spells the Java parameter type
		/// java.lang.String with underscores in place of dots.
		/// </summary>
		static Delegate cb_fromAsset_Ljava_lang_String_;
		static Delegate GetFromAsset_Ljava_lang_String_Handler ()
		{
			if (cb_fromAsset_Ljava_lang_String_ == null)
				cb_fromAsset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromAsset_Ljava_lang_String_);
			return cb_fromAsset_Ljava_lang_String_;
		}
		/// <summary>
		/// Java calls this with the string as a handle and gets the Configurator back as a handle.
		/// </summary>
		static IntPtr n_FromAsset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string without taking over the
			// handle. A null handle gives null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Configurator returned by the managed method is handed back to Java as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.FromAsset (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromAsset' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromAsset", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromAsset_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromAsset (string p0)
		{
			// The signature has one java.lang.String parameter and the nested class
			// PDFView$Configurator as its result. JNI joins a nested class to its outer class with
			// $.
			const string __id = "fromAsset.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			// NewString creates a Java copy of the C# string as a local reference, and this method
			// owns that reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// try/finally makes sure the local reference is released even when the Java call
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Configurator. Callers go on setting options on it and end the
				// chain with Load.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument's local reference. Without this, repeated calls from a thread
				// that stays in managed code would pile up local references in JNI's per-thread
				// table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Delegate for fromBytes(byte[]). arrayB is the binding's spelling of JNI's [B.
		/// </summary>
		static Delegate cb_fromBytes_arrayB;
		static Delegate GetFromBytes_arrayBHandler ()
		{
			if (cb_fromBytes_arrayB == null)
				cb_fromBytes_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromBytes_arrayB);
			return cb_fromBytes_arrayB;
		}
		static IntPtr n_FromBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array. The Java array itself
			// stays with the caller.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromBytes (p0));
			// After the managed method returns, any change it made to the managed copy is written
			// back into the Java array, so the Java caller sees it as if the array were shared.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("fromBytes", "([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromBytes_arrayBHandler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromBytes (byte[] p0)
		{
			// "[B" is JNI for byte[], and the result is the Configurator.
			const string __id = "fromBytes.([B)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			// NewArray makes a Java byte array holding a copy of p0. For example, a 5-byte p0
			// becomes a 5-element Java array with the same values.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copying back and releasing happen only for a non-null p0.
				if (p0 != null) {
					// Copies the Java array back into p0, so a change made on the Java side shows
					// up in the caller's C# array. Then the local reference is dropped.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
		/// <summary>
		/// Delegate for fromFile(java.io.File).
		/// </summary>
		static Delegate cb_fromFile_Ljava_io_File_;
		static Delegate GetFromFile_Ljava_io_File_Handler ()
		{
			if (cb_fromFile_Ljava_io_File_ == null)
				cb_fromFile_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromFile_Ljava_io_File_);
			return cb_fromFile_Ljava_io_File_;
		}
		static IntPtr n_FromFile_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The File arrives as a Java object handle. It is wrapped, or its existing wrapper is
			// found, without taking ownership.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FromFile (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromFile' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("fromFile", "(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromFile_Ljava_io_File_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromFile (global::Java.IO.File p0)
		{
			// A Java.IO.File is already a Java object, so nothing is copied and its existing
			// handle is passed.
			const string __id = "fromFile.(Ljava/io/File;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 goes to Java as a null reference. Otherwise the peer's own Handle is
			// passed, which creates no new local reference, so there is nothing to release
			// afterwards.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Delegate for fromSource(DocumentSource). The Java interface DocumentSource is bound as
		/// IDocumentSource.
		/// </summary>
		static Delegate cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
		static Delegate GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler ()
		{
			if (cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ == null)
				cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_);
			return cb_fromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_;
		}
		static IntPtr n_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject<IDocumentSource> wraps the Java object behind the interface so the managed
			// method can call into it.
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FromSource (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromSource' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.source.DocumentSource']]"
		[Register ("fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromSource (global::Com.Github.Evdalix.Pdfviewer.Source.IDocumentSource p0)
		{
			const string __id = "fromSource.(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object gets the Handle from the interface argument. A managed
			// IDocumentSource must derive from Java.Lang.Object, or this cast throws.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Delegate for fromStream(InputStream). The binding exposes that parameter as a .NET
		/// Stream.
		/// </summary>
		static Delegate cb_fromStream_Ljava_io_InputStream_;
		static Delegate GetFromStream_Ljava_io_InputStream_Handler ()
		{
			if (cb_fromStream_Ljava_io_InputStream_ == null)
				cb_fromStream_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromStream_Ljava_io_InputStream_);
			return cb_fromStream_Ljava_io_InputStream_;
		}
		static IntPtr n_FromStream_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamInvoker wraps the Java InputStream as a .NET Stream for the managed
			// method to read.
			var p0 = InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FromStream (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromStream' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("fromStream", "(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromStream_Ljava_io_InputStream_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromStream (global::System.IO.Stream p0)
		{
			const string __id = "fromStream.(Ljava/io/InputStream;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			// InputStreamAdapter wraps the .NET Stream in a Java InputStream and returns a local
			// reference to it. The Java side reads from p0 through that adapter.
			IntPtr native_p0 = InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases only the adapter's local reference. Deleting a local reference does not
				// close p0.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Delegate for fromUri(android.net.Uri).
		/// </summary>
		static Delegate cb_fromUri_Landroid_net_Uri_;
		static Delegate GetFromUri_Landroid_net_Uri_Handler ()
		{
			if (cb_fromUri_Landroid_net_Uri_ == null)
				cb_fromUri_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FromUri_Landroid_net_Uri_);
			return cb_fromUri_Landroid_net_Uri_;
		}
		static IntPtr n_FromUri_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Android.Net.Uri is a bound Java type, so its handle is wrapped directly without
			// copying.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FromUri (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='fromUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("fromUri", "(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFromUri_Landroid_net_Uri_Handler")]
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FromUri (global::Android.Net.Uri p0)
		{
			const string __id = "fromUri.(Landroid/net/Uri;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes a null Uri as a Java null and otherwise passes the Uri's existing Handle, as
			// FromFile does.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Delegate for getLinks(int), whose result is a java.util.List of PdfDocument.Link.
		/// </summary>
		static Delegate cb_getLinks_I;
		static Delegate GetGetLinks_IHandler ()
		{
			if (cb_getLinks_I == null)
				cb_getLinks_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetLinks_I);
			return cb_getLinks_I;
		}
		static IntPtr n_GetLinks_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list goes back to Java as a java.util.List local reference.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.ToLocalJniHandle (__this.GetLinks (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getLinks' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getLinks", "(I)Ljava/util/List;", "GetGetLinks_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Link> GetLinks (int p0)
		{
			// The signature has an int argument and a java.util.List result. The element type Link
			// is known only to the binding.
			const string __id = "getLinks.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the Java list as IList<Link> and takes over the local reference.
			return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Link>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Delegate for getPageAtPositionOffset(float), which returns an int.
		/// </summary>
		static Delegate cb_getPageAtPositionOffset_F;
		static Delegate GetGetPageAtPositionOffset_FHandler ()
		{
			if (cb_getPageAtPositionOffset_F == null)
				cb_getPageAtPositionOffset_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_GetPageAtPositionOffset_F);
			return cb_getPageAtPositionOffset_F;
		}
		static int n_GetPageAtPositionOffset_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the float through and returns the int from the managed method as a jint.
			return __this.GetPageAtPositionOffset (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPageAtPositionOffset' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("getPageAtPositionOffset", "(F)I", "GetGetPageAtPositionOffset_FHandler")]
		public virtual unsafe int GetPageAtPositionOffset (float p0)
		{
			// "(F)I" means a float in and an int out.
			const string __id = "getPageAtPositionOffset.(F)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeVirtualInt32Method is called with one argument slot holding the float.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}
		/// <summary>
		/// Delegate for getPageSize(int), which returns a SizeF object from the pdfium util
		/// package.
		/// </summary>
		static Delegate cb_getPageSize_I;
		static Delegate GetGetPageSize_IHandler ()
		{
			if (cb_getPageSize_I == null)
				cb_getPageSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetPageSize_I);
			return cb_getPageSize_I;
		}
		static IntPtr n_GetPageSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed SizeF to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetPageSize (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='getPageSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getPageSize", "(I)Lcom/shockwave/pdfium/util/SizeF;", "GetGetPageSize_IHandler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF GetPageSize (int p0)
		{
			// The result class is com/shockwave/pdfium/util/SizeF, a Java object. It is neither
			// the Android nor a .NET SizeF.
			const string __id = "getPageSize.(I)Lcom/shockwave/pdfium/util/SizeF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject gives null when Java returns a null reference, so the result can be null.
			return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// Delegate for jumpTo(int), the overload with one argument.
		/// </summary>
		static Delegate cb_jumpTo_I;
		static Delegate GetJumpTo_IHandler ()
		{
			if (cb_jumpTo_I == null)
				cb_jumpTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_JumpTo_I);
			return cb_jumpTo_I;
		}
		static void n_JumpTo_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed JumpTo with one argument; C# picks that overload by its argument
			// count.
			__this.JumpTo (p0);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='jumpTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("jumpTo", "(I)V", "GetJumpTo_IHandler")]
		public virtual unsafe void JumpTo (int p0)
		{
			// Both overloads share the Java name jumpTo. The signature part of the key, "(I)V"
			// here, selects the overload with one argument.
			const string __id = "jumpTo.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for jumpTo(int, boolean). The suffix _IZ lists its parameter types in order.
		/// </summary>
		static Delegate cb_jumpTo_IZ;
		static Delegate GetJumpTo_IZHandler ()
		{
			if (cb_jumpTo_IZ == null)
				cb_jumpTo_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_JumpTo_IZ);
			return cb_jumpTo_IZ;
		}
		static void n_JumpTo_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments arrive as primitives and go to the managed overload with two
			// arguments.
			__this.JumpTo (p0, p1);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='jumpTo' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("jumpTo", "(IZ)V", "GetJumpTo_IZHandler")]
		public virtual unsafe void JumpTo (int p0, bool p1)
		{
			// "(IZ)V" selects the overload that takes an int and then a boolean.
			const string __id = "jumpTo.(IZ)V";
			// Two slots on the stack, filled in the same order as the Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for loadPages(). The Action takes only the environment and the object.
		/// </summary>
		static Delegate cb_loadPages;
		static Delegate GetLoadPagesHandler ()
		{
			if (cb_loadPages == null)
				cb_loadPages = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LoadPages);
			return cb_loadPages;
		}
		static void n_LoadPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed LoadPages, so an override replaces the Java work when Java calls
			// loadPages.
			__this.LoadPages ();
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='loadPages' and count(parameter)=0]"
		[Register ("loadPages", "()V", "GetLoadPagesHandler")]
		public virtual unsafe void LoadPages ()
		{
			// "()V" means no arguments and no result.
			const string __id = "loadPages.()V";
			
			// With no arguments, null is passed in place of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		/// <summary>
		/// Delegate for moveRelativeTo(float, float). The suffix _FF lists its two float
		/// parameters.
		/// </summary>
		static Delegate cb_moveRelativeTo_FF;
		static Delegate GetMoveRelativeTo_FFHandler ()
		{
			if (cb_moveRelativeTo_FF == null)
				cb_moveRelativeTo_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_MoveRelativeTo_FF);
			return cb_moveRelativeTo_FF;
		}
		static void n_MoveRelativeTo_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both floats in their original order.
			__this.MoveRelativeTo (p0, p1);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='moveRelativeTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("moveRelativeTo", "(FF)V", "GetMoveRelativeTo_FFHandler")]
		public virtual unsafe void MoveRelativeTo (float p0, float p1)
		{
			const string __id = "moveRelativeTo.(FF)V";
			// Two slots. p0 goes first and p1 second, matching the "(FF)" order in the signature;
			// swapping them would swap the arguments Java receives.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for moveTo(float, float).
		/// </summary>
		static Delegate cb_moveTo_FF;
		static Delegate GetMoveTo_FFHandler ()
		{
			if (cb_moveTo_FF == null)
				cb_moveTo_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_MoveTo_FF);
			return cb_moveTo_FF;
		}
		static void n_MoveTo_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the two floats to the managed two-argument MoveTo.
			__this.MoveTo (p0, p1);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='moveTo' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("moveTo", "(FF)V", "GetMoveTo_FFHandler")]
		public virtual unsafe void MoveTo (float p0, float p1)
		{
			// moveTo.(FF)V and moveTo.(FFZ)V are separate Java methods with separate keys and
			// separate cached IDs.
			const string __id = "moveTo.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Delegate for moveTo(float, float, boolean), the overload with three arguments.
		/// </summary>
		static Delegate cb_moveTo_FFZ;
		static Delegate GetMoveTo_FFZHandler ()
		{
			if (cb_moveTo_FFZ == null)
				cb_moveTo_FFZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, bool>) n_MoveTo_FFZ);
			return cb_moveTo_FFZ;
		}
		static void n_MoveTo_FFZ (IntPtr jnienv, IntPtr native__this, float p0, float p1, bool p2)
		{
			global::Com.Github.Evdalix.Pdfviewer.PDFView __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// All three arguments go to the managed overload with three arguments.
			__this.MoveTo (p0, p1, p2);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/method[@name='moveTo' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='boolean']]"
		[Register ("moveTo", "(FFZ)V", "GetMoveTo_FFZHandler")]
		public virtual unsafe void MoveTo (float p0, float p1, bool p2)
		{
			const string __id = "moveTo.(FFZ)V";
			// Three slots. The boolean p2 goes last, just as Z ends the "(FFZ)" list.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		/// <summary>
		/// Cached delegate for onBitmapRendered, which takes a PagePart. The Action type shows that
		/// the Java method returns void.
		/// </summary>
		static Delegate cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
		/// <summary>
		/// Builds the delegate from
		/// n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ on the first request
		/// and caches it.
		/// </summary>
		static Delegate GetOnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_Handler ()
		{
			if (cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ == null)
				cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_);
			return cb_onBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart_;
		}

		[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/PDFView$Configurator", DoNotGenerateAcw=true)]
		public partial class Configurator : global::Java.Lang.Object
		{
			/// <summary>
			/// Gives the JNI class handle of PDFView$Configurator, taken from _members. The new
			/// modifier hides an inherited member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			/// <summary>
			/// Hands Java.Interop the member table that every method of this class uses for its
			/// method ID lookups and virtual dispatch checks.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which class counts
			/// as this binding when it chooses between virtual and non-virtual calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			/// <summary>
			/// Activation constructor. The runtime uses it to wrap a Configurator that already
			/// exists in Java, such as the one returned by FromFile; transfer says whether the
			/// wrapper takes over javaReference.
			/// </summary>
			protected Configurator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Delegate for defaultPage(int). Like every Configurator delegate here that returns
			/// the builder, its Func returns an IntPtr.
			/// </summary>
			static Delegate cb_defaultPage_I;
			static Delegate GetDefaultPage_IHandler ()
			{
				if (cb_defaultPage_I == null)
					cb_defaultPage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_DefaultPage_I);
				return cb_defaultPage_I;
			}
			static IntPtr n_DefaultPage_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the Configurator from the managed DefaultPage as a local reference, so
				// even an override hands Java a builder it can keep chaining on.
				return JNIEnv.ToLocalJniHandle (__this.DefaultPage (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='defaultPage' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("defaultPage", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetDefaultPage_IHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator DefaultPage (int p0)
			{
				// An int option whose result is the builder.
				const string __id = "defaultPage.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// When Java returns the same Configurator object, GetObject gives back this same
				// managed wrapper, so a chain keeps working on one builder.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for the Configurator's enableAnnotationRendering(boolean). It has its own
			/// cache field, separate from the PDFView field of the same name, because its Java
			/// return type differs.
			/// </summary>
			static Delegate cb_enableAnnotationRendering_Z;
			static Delegate GetEnableAnnotationRendering_ZHandler ()
			{
				if (cb_enableAnnotationRendering_Z == null)
					cb_enableAnnotationRendering_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableAnnotationRendering_Z);
				return cb_enableAnnotationRendering_Z;
			}
			static IntPtr n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Passes the boolean on and returns the resulting builder to Java.
				return JNIEnv.ToLocalJniHandle (__this.EnableAnnotationRendering (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableAnnotationRendering' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableAnnotationRendering", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAnnotationRendering_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableAnnotationRendering (bool p0)
			{
				// A boolean parameter plus the Configurator return type. PDFView's key for the
				// same name ends in V instead.
				const string __id = "enableAnnotationRendering.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for the Configurator's enableAntialiasing(boolean), the variant that
			/// returns the builder.
			/// </summary>
			static Delegate cb_enableAntialiasing_Z;
			static Delegate GetEnableAntialiasing_ZHandler ()
			{
				if (cb_enableAntialiasing_Z == null)
					cb_enableAntialiasing_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableAntialiasing_Z);
				return cb_enableAntialiasing_Z;
			}
			static IntPtr n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableAntialiasing (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableAntialiasing' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableAntialiasing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAntialiasing_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableAntialiasing (bool p0)
			{
				// The key ends in the Configurator class, unlike the void key of PDFView's
				// enableAntialiasing.
				const string __id = "enableAntialiasing.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for enableDoubletap(boolean).
			/// </summary>
			static Delegate cb_enableDoubletap_Z;
			static Delegate GetEnableDoubletap_ZHandler ()
			{
				if (cb_enableDoubletap_Z == null)
					cb_enableDoubletap_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableDoubletap_Z);
				return cb_enableDoubletap_Z;
			}
			static IntPtr n_EnableDoubletap_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableDoubletap (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableDoubletap' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableDoubletap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableDoubletap_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableDoubletap (bool p0)
			{
				// A boolean option that returns the builder.
				const string __id = "enableDoubletap.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for enableSwipe(boolean), a builder option.
			/// </summary>
			static Delegate cb_enableSwipe_Z;
			static Delegate GetEnableSwipe_ZHandler ()
			{
				if (cb_enableSwipe_Z == null)
					cb_enableSwipe_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_EnableSwipe_Z);
				return cb_enableSwipe_Z;
			}
			static IntPtr n_EnableSwipe_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.EnableSwipe (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='enableSwipe' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("enableSwipe", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableSwipe_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableSwipe (bool p0)
			{
				// Boolean in, builder out.
				const string __id = "enableSwipe.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for linkHandler(LinkHandler). The Java interface LinkHandler comes across
			/// as ILinkHandler.
			/// </summary>
			static Delegate cb_linkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
			static Delegate GetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler ()
			{
				if (cb_linkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ == null)
					cb_linkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_LinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_);
				return cb_linkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
			}
			static IntPtr n_LinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The handler handle is wrapped as ILinkHandler without taking ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LinkHandler (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='linkHandler' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.link.LinkHandler']]"
			[Register ("linkHandler", "(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator LinkHandler (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler p0)
			{
				const string __id = "linkHandler.(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed ILinkHandler has to derive from Java.Lang.Object for this cast to
				// succeed. A null handler goes to Java as a null reference.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for load(). Its Action returns nothing, unlike the builder options.
			/// </summary>
			static Delegate cb_load;
			static Delegate GetLoadHandler ()
			{
				if (cb_load == null)
					cb_load = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Load);
				return cb_load;
			}
			static void n_Load (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs the managed Load on the wrapped builder.
				__this.Load ();
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='load' and count(parameter)=0]"
			[Register ("load", "()V", "GetLoadHandler")]
			public virtual unsafe void Load ()
			{
				// "()V" has no return value, so Load ends a chain; nothing is returned to call
				// further options on.
				const string __id = "load.()V";
				
				// No arguments, so null is passed instead of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}
			/// <summary>
			/// Delegate for onDraw(OnDrawListener). Both the listener and the builder travel as
			/// object handles.
			/// </summary>
			static Delegate cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			static Delegate GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				if (cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
					cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			}
			static IntPtr n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The listener handle is wrapped as IOnDrawListener without taking ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnDraw (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDraw' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[Register ("onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnDraw (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener p0)
			{
				const string __id = "onDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onDrawAll(OnDrawListener). It has the same parameter type as onDraw but
			/// calls a different Java method.
			/// </summary>
			static Delegate cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			static Delegate GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				if (cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
					cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
			}
			static IntPtr n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnDrawListener handle for the managed OnDrawAll.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnDrawAll (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDrawAll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[Register ("onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnDrawAll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener p0)
			{
				// Only the method name separates this key from onDraw's key, since both take an
				// OnDrawListener and return the builder.
				const string __id = "onDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onError(OnErrorListener).
			/// </summary>
			static Delegate cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
			static Delegate GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
			{
				if (cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == null)
					cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
				return cb_onError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
			}
			static IntPtr n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The error listener arrives as a handle and is wrapped as IOnErrorListener.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnError (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnErrorListener']]"
			[Register ("onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener p0)
			{
				// One listener in, builder out.
				const string __id = "onError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onLoad. Its Java parameter type is OnLoadCompleteListener, bound as
			/// IOnLoadCompleteListener.
			/// </summary>
			static Delegate cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
			static Delegate GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
			{
				if (cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == null)
					cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
				return cb_onLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
			}
			static IntPtr n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnLoadCompleteListener handle for the managed OnLoad.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnLoad (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onLoad' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLoadCompleteListener']]"
			[Register ("onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnLoad (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener p0)
			{
				// The method name onLoad and the type OnLoadCompleteListener differ. The key must
				// spell both exactly as Java does, or the method lookup fails.
				const string __id = "onLoad.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onLongPress(OnLongPressListener).
			/// </summary>
			static Delegate cb_onLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
			static Delegate GetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler ()
			{
				if (cb_onLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ == null)
					cb_onLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_);
				return cb_onLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
			}
			static IntPtr n_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the long-press listener handle without taking ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnLongPress (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onLongPress' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLongPressListener']]"
			[Register ("onLongPress", "(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnLongPress (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener p0)
			{
				const string __id = "onLongPress.(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a Java null; otherwise the listener's own Handle is
				// passed.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onPageChange(OnPageChangeListener).
			/// </summary>
			static Delegate cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
			static Delegate GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
			{
				if (cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == null)
					cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
				return cb_onPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
			}
			static IntPtr n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnPageChangeListener handle for the managed OnPageChange.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnPageChange (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageChange' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageChangeListener']]"
			[Register ("onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener p0)
			{
				// Key with the OnPageChangeListener parameter and the builder result.
				const string __id = "onPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onPageError(OnPageErrorListener).
			/// </summary>
			static Delegate cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
			static Delegate GetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
			{
				if (cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ == null)
					cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
				return cb_onPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
			}
			static IntPtr n_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnPageErrorListener handle for the managed OnPageError.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnPageError (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageErrorListener']]"
			[Register ("onPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener p0)
			{
				// Key with the OnPageErrorListener parameter and the builder result.
				const string __id = "onPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onPageScroll(OnPageScrollListener).
			/// </summary>
			static Delegate cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
			static Delegate GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
			{
				if (cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == null)
					cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
				return cb_onPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
			}
			static IntPtr n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnPageScrollListener handle for the managed OnPageScroll.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnPageScroll (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageScroll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageScrollListener']]"
			[Register ("onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener p0)
			{
				const string __id = "onPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onRender(OnRenderListener).
			/// </summary>
			static Delegate cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
			static Delegate GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
			{
				if (cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == null)
					cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
				return cb_onRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
			}
			static IntPtr n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnRenderListener handle for the managed OnRender.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnRender (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onRender' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnRenderListener']]"
			[Register ("onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener p0)
			{
				const string __id = "onRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for onTap(OnTapListener).
			/// </summary>
			static Delegate cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
			static Delegate GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
			{
				if (cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == null)
					cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
				return cb_onTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
			}
			static IntPtr n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the OnTapListener handle for the managed OnTap.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.OnTap (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onTap' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnTapListener']]"
			[Register ("onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator OnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener p0)
			{
				const string __id = "onTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed IOnTapListener must derive from Java.Lang.Object for this cast, as
				// with the other listener options.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for the builder's pageFitPolicy(FitPolicy). The method that uses it is
			/// declared after _members, further down.
			/// </summary>
			static Delegate cb_pageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_;
			static Delegate GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_Handler ()
			{
				if (cb_pageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_ == null)
					cb_pageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_);
				return cb_pageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_;
			}
			static IntPtr n_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// FitPolicy is a Java class here, so the argument is wrapped like any other Java
				// object, not read as a .NET enum.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.PageFitPolicy (p0));
			}
			/// <summary>
			/// Delegate for pages(int...). Java varargs arrive as one int array, "[I".
			/// </summary>
			static Delegate cb_pages_arrayI;
			static Delegate GetPages_arrayIHandler ()
			{
				if (cb_pages_arrayI == null)
					cb_pages_arrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Pages_arrayI);
				return cb_pages_arrayI;
			}
			static IntPtr n_Pages_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java int array into a new managed int[].
				int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Pages (p0));
				// The managed copy is written back after the call, so changes made by an override
				// reach the Java array.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
				return __ret;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pages' and count(parameter)=1 and parameter[1][@type='int...']]"
			[Register ("pages", "([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPages_arrayIHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator Pages (params int[] p0)
			{
				// Java's int... parameter is int[] in the signature. C# params lets a caller write
				// Pages(0, 2, 4) and still pass one array.
				const string __id = "pages.([I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				// Pages(0, 2, 4) becomes a Java int array of three elements holding 0, 2 and 4.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// With a null array there is nothing to copy back or release.
					if (p0 != null) {
						// Reads the Java array back into p0, then releases the local reference.
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}
			/// <summary>
			/// Delegate for password(String).
			/// </summary>
			static Delegate cb_password_Ljava_lang_String_;
			static Delegate GetPassword_Ljava_lang_String_Handler ()
			{
				if (cb_password_Ljava_lang_String_ == null)
					cb_password_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Password_Ljava_lang_String_);
				return cb_password_Ljava_lang_String_;
			}
			static IntPtr n_Password_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is copied into a managed string; the handle stays with the
				// caller.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Password (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='password' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("password", "(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPassword_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator Password (string p0)
			{
				const string __id = "password.(Ljava/lang/String;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				// The password text becomes a Java string local reference owned by this method.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released in finally whether or not the Java call throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			/// <summary>
			/// Delegate for scrollHandle(ScrollHandle). The interface is bound as IScrollHandle,
			/// and the method using it is declared at the end of the class.
			/// </summary>
			static Delegate cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
			static Delegate GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler ()
			{
				if (cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ == null)
					cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_);
				return cb_scrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_;
			}
			static IntPtr n_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the ScrollHandle handle without taking ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ScrollHandle (p0));
			}
			/// <summary>
			/// Delegate for spacing(int).
			/// </summary>
			static Delegate cb_spacing_I;
			static Delegate GetSpacing_IHandler ()
			{
				if (cb_spacing_I == null)
					cb_spacing_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Spacing_I);
				return cb_spacing_I;
			}
			static IntPtr n_Spacing_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Forwards the int and returns the builder from the managed Spacing.
				return JNIEnv.ToLocalJniHandle (__this.Spacing (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='spacing' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("spacing", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSpacing_IHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator Spacing (int p0)
			{
				// An int option that returns the builder; the int needs no conversion.
				const string __id = "spacing.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Delegate for swipeHorizontal(boolean).
			/// </summary>
			static Delegate cb_swipeHorizontal_Z;
			static Delegate GetSwipeHorizontal_ZHandler ()
			{
				if (cb_swipeHorizontal_Z == null)
					cb_swipeHorizontal_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SwipeHorizontal_Z);
				return cb_swipeHorizontal_Z;
			}
			static IntPtr n_SwipeHorizontal_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Passes the boolean on and returns the builder to Java.
				return JNIEnv.ToLocalJniHandle (__this.SwipeHorizontal (p0));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='swipeHorizontal' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("swipeHorizontal", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetSwipeHorizontal_ZHandler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator SwipeHorizontal (bool p0)
			{
				// Boolean in, builder out.
				const string __id = "swipeHorizontal.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// The Configurator's member table, keyed by its JNI class name and tied to this
			/// managed type. It is a static initializer, so it is set before any use of _members,
			/// even though the methods that use it are declared above it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/PDFView$Configurator", typeof (PDFView.Configurator));
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='pageFitPolicy' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.util.FitPolicy']]"
			[Register ("pageFitPolicy", "(Lcom/github/evdalix/pdfviewer/util/FitPolicy;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator PageFitPolicy (global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy p0)
			{
				// Key for pageFitPolicy, which takes a FitPolicy object and returns the builder.
				const string __id = "pageFitPolicy.(Lcom/github/evdalix/pdfviewer/util/FitPolicy;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null FitPolicy goes to Java as a null reference; otherwise the existing Handle
				// is passed.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='scrollHandle' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.scroll.ScrollHandle']]"
			[Register ("scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator ScrollHandle (global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle p0)
			{
				// Key for scrollHandle. The Java parameter type is
				// com/github/evdalix/pdfviewer/scroll/ScrollHandle.
				const string __id = "scrollHandle.(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A managed IScrollHandle must derive from Java.Lang.Object for this cast to
				// succeed.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the builder Java returns, so the chain can continue with the other options
				// and end with Load.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
