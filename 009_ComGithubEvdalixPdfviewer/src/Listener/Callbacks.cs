/*
 * Exposes the Java class com/github/evdalix/pdfviewer/listener/Callbacks to C# through JNI. Calls
 * from C# pack their arguments into stack-allocated JniArgumentValue buffers. They then invoke the
 * Java method named by a "name.signature" string through the shared _members lookup table. Calls
 * from Java arrive at the static n_ methods, which the runtime registers through the Get...Handler
 * connector named in each Register attribute; they find the managed peer and call its virtual
 * member. The C# events sit on top of the listener setters: each creates one listener implementor,
 * hands it to Java, and clears the Java slot once its last handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Github.Evdalix.Pdfviewer.Link;
using Com.Github.Evdalix.Pdfviewer.Model;

namespace Com.Github.Evdalix.Pdfviewer.Listener
{
    /// <summary>
    /// Ties this type to the existing Java class of the same JNI name. DoNotGenerateAcw stops the
    /// toolchain from emitting a Java wrapper class for it, so the Java class must already exist in
    /// the app.
    /// </summary>
    [Register("com/github/evdalix/pdfviewer/listener/Callbacks", DoNotGenerateAcw = true)]
    public class Callbacks : global::Java.Lang.Object
    {

        /// <summary>
        /// Shared by every instance and every member below. It resolves the Java class once and
        /// caches method IDs keyed by the "name.signature" strings passed to the Invoke and
        /// CreateInstance calls. A typo in the class name here breaks every call at run time rather
        /// than at compile time.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/github/evdalix/pdfviewer/listener/Callbacks", typeof(Callbacks));
        
		/// <summary>
		/// Each weak_implementor field holds the listener implementor that EventHelper created for
		/// one event. It is held weakly, so this field alone does not keep the implementor alive.
		/// While the implementor is still reachable, later handlers are added to it instead of
		/// creating and registering a new one.
		/// </summary>
		System.WeakReference weak_implementor_SetOnLoadComplete;
		System.WeakReference weak_implementor_SetOnLongPress;
		System.WeakReference weak_implementor_SetOnPageChange;
		System.WeakReference weak_implementor_SetOnPageError;
		System.WeakReference weak_implementor_SetOnPageScroll;
		System.WeakReference weak_implementor_SetOnRender;
		System.WeakReference weak_implementor_SetOnTap;
		/// <summary>
		/// These three fields back the Draw, DrawAll and Error events, whose Java slots are reached
		/// through properties rather than Set methods. Draw and DrawAll keep separate fields even
		/// though both hold an IOnDrawListenerImplementor, so the two Java slots never share one
		/// implementor.
		/// </summary>
		System.WeakReference weak_implementor___SetOnDraw;
		System.WeakReference weak_implementor___SetOnDrawAll;
		System.WeakReference weak_implementor___SetOnError;
        /// <summary>
        /// Raw JNI class handle from the cached peer type, for code that needs the jclass directly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning the shared table makes the base Java.Lang.Object machinery use this type's
        /// class and method cache for its own lookups.
        /// </summary>
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this lets the runtime tell an instance of exactly this
        /// bound type from an instance of a managed subclass. That decides how calls through
        /// _members are dispatched.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type paired with ThresholdClass; both come from the same _members entry, so
        /// they always describe the same class.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
        /// <summary>
        /// Wraps a Java object that already exists. transfer says whether this wrapper takes over
        /// the incoming JNI reference or leaves it with the caller.
        /// </summary>
        protected Callbacks(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

		/// <summary>
		/// Maps this constructor to the Java no-argument constructor, descriptor "()V".
		/// </summary>
		[Register (".ctor", "()V", "")]
		public Callbacks () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java-side construction has already attached this managed
			// object to a Java instance. Creating a second Java object here would orphan it, so
			// the constructor stops.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type rather than typeof(Callbacks), so a managed subclass is
			// constructed through its own Java class. The result is a local reference to the new
			// Java object.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Converts the local reference into the handle this wrapper owns and releases the
			// local one. It must run before FinishCreateInstance, so that any callback into C#
			// during Java construction finds this peer registered.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java construction for the "()V" signature started above; the two calls
			// are a pair and must stay in this order.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

        /// <summary>
        /// Cache for the marshalling delegates handed to JNI, one per overridable member. Each
        /// field stays null until its Get...Handler is first called and is then reused, so each
        /// delegate is created at most once per field in normal use.
        /// </summary>
        static Delegate cb_getOnDraw;
        static Delegate cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
        static Delegate cb_getOnDrawAll;
        static Delegate cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
        static Delegate cb_getOnError;
        static Delegate cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
        static Delegate cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
        static Delegate cb_callOnLoadComplete_I;
        static Delegate cb_callOnLongPress_Landroid_view_MotionEvent_;
        static Delegate cb_callOnPageChange_II;
        static Delegate cb_callOnPageError_ILjava_lang_Throwable_;
        static Delegate cb_callOnPageScroll_IF;
        static Delegate cb_callOnRender_I;
        static Delegate cb_callOnTap_Landroid_view_MotionEvent_;
        static Delegate cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
        static Delegate cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
        static Delegate cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
        static Delegate cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
        static Delegate cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
        static Delegate cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
        static Delegate cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
        static Delegate cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;

		/// <summary>
		/// Reads and writes go to the Java getOnDraw/setOnDraw pair. No value is cached on the C#
		/// side, so every get is a JNI round trip.
		/// </summary>
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener OnDraw {
			[Register ("getOnDraw", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawHandler")]
			get {
				// InvokeVirtualObjectMethod returns a local reference. TransferLocalRef lets
				// GetObject take ownership of it and wrap it as IOnDrawListener, and a Java null
				// comes back as a zero handle and yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOnDraw.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOnDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			set {
				// One slot because the descriptor takes a single object argument. The buffer lives
				// only for this call, which is all JNI needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes a zero handle, which Java receives as null. Any other
				// value must be a Java-backed object, because the cast to Java.Lang.Object is
				// needed to reach its handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", this, __args);
			}
		}
		/// <summary>
		/// Named in the getter's Register attribute. When a managed subclass overrides OnDraw, the
		/// runtime calls this to obtain the delegate it registers as the native body of getOnDraw.
		/// The (_JniMarshal_PP_L) cast fixes the delegate's shape to match n_GetOnDraw: two
		/// pointers in, one reference out.
		/// </summary>
		static Delegate GetGetOnDrawHandler ()
		{
			if (cb_getOnDraw == null)
				cb_getOnDraw = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOnDraw);
			return cb_getOnDraw;
		}

		/// <summary>
		/// Entry point when Java calls getOnDraw on an object whose class was overridden in C#.
		/// DoNotTransfer is used because the JNI caller still owns native__this. The override's
		/// result is returned as a fresh local reference that Java then owns; a null result becomes
		/// a zero handle.
		/// </summary>
		static IntPtr n_GetOnDraw (IntPtr jnienv, IntPtr native__this)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnDraw);
		}

        /// <summary>
        /// Connector for the setter, registered the same way; the _JniMarshal_PPL_V shape matches
        /// two pointers, one object argument and a void return.
        /// </summary>
        static Delegate GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
		{
			if (cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
				cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
			return cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
		}

		/// <summary>
		/// Java-to-C# path for setOnDraw: it unwraps both the target and the argument and then runs
		/// the C# setter.
		/// </summary>
		static void n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming listener without taking its reference, which belongs to the JNI
			// frame; a zero native_p0 gives null.
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property dispatches to the most derived override of the
			// setter.
			__this.OnDraw = p0;
		}

		/// <summary>
		/// Same pattern as OnDraw, but bound to getOnDrawAll/setOnDrawAll, a separate Java slot of
		/// the same listener type.
		/// </summary>
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener OnDrawAll {
			[Register ("getOnDrawAll", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawAllHandler")]
			get {
				// Ownership of the returned local reference passes to the wrapper, as in OnDraw;
				// Java null yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOnDrawAll.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOnDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null clears the Java slot by sending a zero handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", this, __args);
			}
		}
		/// <summary>
		/// Lazily builds and caches the delegate used when a subclass overrides the OnDrawAll
		/// getter.
		/// </summary>
		static Delegate GetGetOnDrawAllHandler ()
		{
			if (cb_getOnDrawAll == null)
				cb_getOnDrawAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOnDrawAll);
			return cb_getOnDrawAll;
		}

		/// <summary>
		/// Returns the override's listener to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetOnDrawAll (IntPtr jnienv, IntPtr native__this)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnDrawAll);
		}
        
        /// <summary>
        /// Lazily builds and caches the delegate used when a subclass overrides the OnDrawAll
        /// setter.
        /// </summary>
        static Delegate GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
		{
			if (cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
				cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
			return cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
		}

		/// <summary>
		/// Unwraps target and argument without taking their references, then assigns OnDrawAll so
		/// the override runs.
		/// </summary>
		static void n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDrawAll = p0;
		}

		/// <summary>
		/// Bound to getOnError/setOnError, with IOnErrorListener in place of the draw listener;
		/// otherwise identical in ownership and null handling.
		/// </summary>
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener OnError {
			[Register ("getOnError", "()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;", "GetGetOnErrorHandler")]
			get {
				// The wrapper takes ownership of the returned local reference; a Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getOnError.()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOnError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V", "GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle so Java stores null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V", this, __args);
			}
		}
		/// <summary>
		/// Connector for a subclass override of the OnError getter, cached after first use.
		/// </summary>
		static Delegate GetGetOnErrorHandler ()
		{
			if (cb_getOnError == null)
				cb_getOnError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOnError);
			return cb_getOnError;
		}

		/// <summary>
		/// Calls the possibly overridden getter and hands Java a new local reference to the result.
		/// </summary>
		static IntPtr n_GetOnError (IntPtr jnienv, IntPtr native__this)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OnError);
		}

		/// <summary>
		/// Connector for a subclass override of the OnError setter, cached after first use.
		/// </summary>
		static Delegate GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
		{
			if (cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == null)
				cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
			return cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
		}

		/// <summary>
		/// Unwraps both handles without taking ownership and routes the value through the OnError
		/// setter.
		/// </summary>
		static void n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnError = p0;
		}

		/// <summary>
		/// Forwards a LinkTapEvent to Java callLinkHandler, with descriptor "(L...LinkTapEvent;)V".
		/// What the Java side does with it is decided there, not in this class.
		/// </summary>
		[Register ("callLinkHandler", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", "GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler")]
		public virtual unsafe void CallLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event is passed as a zero handle, so Java sees null instead of the call
			// failing here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("callLinkHandler.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", this, __args);
		}
		/// <summary>
		/// Connector for a subclass override of CallLinkHandler, created once and then reused.
		/// </summary>
		static Delegate GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler ()
		{
			if (cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ == null)
				cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);
			return cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
		}

		/// <summary>
		/// Java-to-C# path for callLinkHandler: it wraps the event without owning it and calls the
		/// most derived CallLinkHandler.
		/// </summary>
		static void n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CallLinkHandler (p0);
		}

		/// <summary>
		/// Descriptor "(I)V": one Java int, no result. The int is copied into the argument slot by
		/// value, so no handle or null handling is involved.
		/// </summary>
		[Register ("callOnLoadComplete", "(I)V", "GetCallOnLoadComplete_IHandler")]
		public virtual unsafe void CallOnLoadComplete (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("callOnLoadComplete.(I)V", this, __args);
		}
		/// <summary>
		/// Connector whose _JniMarshal_PPI_V shape matches n_CallOnLoadComplete_I's two pointers
		/// plus one int.
		/// </summary>
		static Delegate GetCallOnLoadComplete_IHandler ()
		{
			if (cb_callOnLoadComplete_I == null)
				cb_callOnLoadComplete_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CallOnLoadComplete_I);
			return cb_callOnLoadComplete_I;
		}

		/// <summary>
		/// Java-to-C# path: the int arrives already marshalled, so only the target needs
		/// unwrapping.
		/// </summary>
		static void n_CallOnLoadComplete_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnLoadComplete (p0);
		}

		/// <summary>
		/// Descriptor "(Landroid/view/MotionEvent;)Z": the Java boolean result is returned
		/// unchanged to the C# caller.
		/// </summary>
		[Register ("callOnLongPress", "(Landroid/view/MotionEvent;)Z", "GetCallOnLongPress_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool CallOnLongPress (global::Android.Views.MotionEvent p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null MotionEvent is sent as a zero handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("callOnLongPress.(Landroid/view/MotionEvent;)Z", this, __args);
		}

		/// <summary>
		/// Connector with a boolean-returning shape, _JniMarshal_PPL_Z, to match
		/// n_CallOnLongPress's bool result.
		/// </summary>
		static Delegate GetCallOnLongPress_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_callOnLongPress_Landroid_view_MotionEvent_ == null)
                cb_callOnLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CallOnLongPress_Landroid_view_MotionEvent_);
			return cb_callOnLongPress_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Returns the override's bool straight back to Java as the method's result.
		/// </summary>
		static bool n_CallOnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CallOnLongPress (p0);
		}

		/// <summary>
		/// Two ints, no result. For example, CallOnPageChange(3, 10) fills slot 0 with 3 and slot 1
		/// with 10 and invokes "callOnPageChange.(II)V"; the slot order must follow the descriptor.
		/// </summary>
		[Register ("callOnPageChange", "(II)V", "GetCallOnPageChange_IIHandler")]
		public virtual unsafe void CallOnPageChange (int p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("callOnPageChange.(II)V", this, __args);
		}
		/// <summary>
		/// Connector for a subclass override, with a two-int shape matching n_CallOnPageChange_II.
		/// </summary>
		static Delegate GetCallOnPageChange_IIHandler ()
		{
			if (cb_callOnPageChange_II == null)
				cb_callOnPageChange_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_CallOnPageChange_II);
			return cb_callOnPageChange_II;
		}

		/// <summary>
		/// Both ints arrive by value and are passed through in the same order.
		/// </summary>
		static void n_CallOnPageChange_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnPageChange (p0, p1);
		}

		/// <summary>
		/// Descriptor "(ILjava/lang/Throwable;)Z": an int, a Throwable, and a boolean result
		/// returned unchanged.
		/// </summary>
		[Register ("callOnPageError", "(ILjava/lang/Throwable;)Z", "GetCallOnPageError_ILjava_lang_Throwable_Handler")]
		public virtual unsafe bool CallOnPageError (int p0, global::Java.Lang.Throwable p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// Throwable exposes Handle itself, so no cast through Java.Lang.Object is needed; a
			// null Throwable is sent as a zero handle.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("callOnPageError.(ILjava/lang/Throwable;)Z", this, __args);
		}

		/// <summary>
		/// Connector whose _JniMarshal_PPIL_Z shape covers the int, the object reference and the
		/// bool result.
		/// </summary>
		static Delegate GetCallOnPageError_ILjava_lang_Throwable_Handler ()
		{
			if (cb_callOnPageError_ILjava_lang_Throwable_ == null)
				cb_callOnPageError_ILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_CallOnPageError_ILjava_lang_Throwable_);
			return cb_callOnPageError_ILjava_lang_Throwable_;
		}

		/// <summary>
		/// Wraps the Throwable handle without taking ownership, then returns the override's bool to
		/// Java.
		/// </summary>
		static bool n_CallOnPageError_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.CallOnPageError (p0, p1);
		}

		/// <summary>
		/// Descriptor "(IF)V": the float goes into slot 1 as a Java float. For example,
		/// CallOnPageScroll(2, 0.5f) sends 2 and 0.5.
		/// </summary>
		[Register ("callOnPageScroll", "(IF)V", "GetCallOnPageScroll_IFHandler")]
		public virtual unsafe void CallOnPageScroll (int p0, float p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("callOnPageScroll.(IF)V", this, __args);
		}
		/// <summary>
		/// Connector with an int-plus-float shape matching n_CallOnPageScroll_IF.
		/// </summary>
		static Delegate GetCallOnPageScroll_IFHandler ()
		{
			if (cb_callOnPageScroll_IF == null)
				cb_callOnPageScroll_IF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIF_V) n_CallOnPageScroll_IF);
			return cb_callOnPageScroll_IF;
		}

		/// <summary>
		/// Both values arrive by value; only the target is looked up.
		/// </summary>
		static void n_CallOnPageScroll_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnPageScroll (p0, p1);
		}

		/// <summary>
		/// Single-int call with the same shape as CallOnLoadComplete, bound to Java callOnRender.
		/// </summary>
		[Register ("callOnRender", "(I)V", "GetCallOnRender_IHandler")]
		public virtual unsafe void CallOnRender (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("callOnRender.(I)V", this, __args);
		}
		/// <summary>
		/// Connector for a subclass override, created once and then reused.
		/// </summary>
		static Delegate GetCallOnRender_IHandler ()
		{
			if (cb_callOnRender_I == null)
				cb_callOnRender_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_CallOnRender_I);
			return cb_callOnRender_I;
		}

		/// <summary>
		/// Looks up the managed peer and forwards the int to the most derived CallOnRender.
		/// </summary>
		static void n_CallOnRender_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CallOnRender (p0);
		}

		/// <summary>
		/// Same shape as CallOnLongPress, bound to callOnTap; it returns the Java boolean
		/// unchanged.
		/// </summary>
		[Register ("callOnTap", "(Landroid/view/MotionEvent;)Z", "GetCallOnTap_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool CallOnTap (global::Android.Views.MotionEvent p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("callOnTap.(Landroid/view/MotionEvent;)Z", this, __args);
		}

		/// <summary>
		/// Connector with a boolean-returning shape, created on first use.
		/// </summary>
		static Delegate GetCallOnTap_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_callOnTap_Landroid_view_MotionEvent_ == null)
				cb_callOnTap_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CallOnTap_Landroid_view_MotionEvent_);
			return cb_callOnTap_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the MotionEvent without ownership and returns the override's bool to Java.
		/// </summary>
		static bool n_CallOnTap_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CallOnTap (p0);
		}

		/// <summary>
		/// Passes a link handler to Java setLinkHandler. No C# event wraps this slot, so callers
		/// set it only through this method; null sends a zero handle.
		/// </summary>
		[Register ("setLinkHandler", "(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V", "GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler")]
		public virtual unsafe void SetLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLinkHandler.(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetLinkHandler, cached after first use.
		/// </summary>
		static Delegate GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler ()
		{
			if (cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ == null)
				cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_);
			return cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
		}

		/// <summary>
		/// Unwraps the handler without taking its reference and calls the most derived
		/// SetLinkHandler.
		/// </summary>
		static void n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLinkHandler (p0);
		}

		/// <summary>
		/// The LoadComplete event goes through this method: it passes its implementor when a
		/// handler is first added and null once the last handler is removed.
		/// </summary>
		[Register ("setOnLoadComplete", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V", "GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
		public virtual unsafe void SetOnLoadComplete (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener p0)
		{
			// One object slot; null becomes a zero handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnLoadComplete.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V", this, __args);
		}
		/// <summary>
		/// Connector for a subclass override of SetOnLoadComplete, created once.
		/// </summary>
		static Delegate GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
		{
			if (cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == null)
				cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
			return cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
		}

		/// <summary>
		/// Java-to-C# path for setOnLoadComplete: both references stay owned by the JNI caller.
		/// </summary>
		static void n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnLoadComplete (p0);
		}

		/// <summary>
		/// The LongPress event adds and removes its implementor through this setter, as
		/// LoadComplete does with its own.
		/// </summary>
		[Register ("setOnLongPress", "(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V", "GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler")]
		public virtual unsafe void SetOnLongPress (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnLongPress.(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetOnLongPress, created once.
		/// </summary>
		static Delegate GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler ()
		{
			if (cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ == null)
				cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_);
			return cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
		}

		/// <summary>
		/// Unwraps target and listener without ownership and calls the most derived SetOnLongPress.
		/// </summary>
		static void n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnLongPress (p0);
		}

		/// <summary>
		/// Setter used by the PageChange event; passing null clears the Java slot.
		/// </summary>
		[Register ("setOnPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V", "GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
		public virtual unsafe void SetOnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetOnPageChange, created once.
		/// </summary>
		static Delegate GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
		{
			if (cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == null)
				cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
			return cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
		}

		/// <summary>
		/// Unwraps and forwards to the most derived SetOnPageChange.
		/// </summary>
		static void n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageChange (p0);
		}

		/// <summary>
		/// Setter used by the PageError event; passing null clears the Java slot.
		/// </summary>
		[Register ("setOnPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V", "GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
		public virtual unsafe void SetOnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetOnPageError, created once.
		/// </summary>
		static Delegate GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
		{
			if (cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ == null)
				cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
			return cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
		}

		/// <summary>
		/// Unwraps and forwards to the most derived SetOnPageError.
		/// </summary>
		static void n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageError (p0);
		}

		/// <summary>
		/// Setter used by the PageScroll event; passing null clears the Java slot.
		/// </summary>
		[Register ("setOnPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V", "GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
		public virtual unsafe void SetOnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetOnPageScroll, created once.
		/// </summary>
		static Delegate GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
		{
			if (cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == null)
				cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
			return cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
		}

		/// <summary>
		/// Unwraps and forwards to the most derived SetOnPageScroll.
		/// </summary>
		static void n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPageScroll (p0);
		}

		/// <summary>
		/// Setter used by the Render event; passing null clears the Java slot.
		/// </summary>
		[Register ("setOnRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V", "GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
		public virtual unsafe void SetOnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetOnRender, created once.
		/// </summary>
		static Delegate GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
		{
			if (cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == null)
				cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
			return cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
		}

		/// <summary>
		/// Unwraps and forwards to the most derived SetOnRender.
		/// </summary>
		static void n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnRender (p0);
		}

		/// <summary>
		/// Setter used by the Tap event; passing null clears the Java slot.
		/// </summary>
		[Register ("setOnTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V", "GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
		public virtual unsafe void SetOnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOnTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V", this, __args);
		}

		/// <summary>
		/// Connector for a subclass override of SetOnTap, created once.
		/// </summary>
		static Delegate GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
		{
			if (cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == null)
				cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
			return cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
		}

		/// <summary>
		/// Unwraps and forwards to the most derived SetOnTap.
		/// </summary>
		static void n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTap (p0);
		}

		/// <summary>
		/// Turns the Java listener slot into a C# event. For example, the first += creates an
		/// implementor, stores it weakly and passes it to SetOnLoadComplete; a second += while that
		/// implementor is alive only adds to its Handler. The -= that empties it calls
		/// SetOnLoadComplete(null).
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.LoadCompleteEventArgs> LoadComplete {
			add {
				// Arguments in order: the weak slot to reuse or fill, the factory for a new
				// implementor, the Java setter to register it with, and the step that attaches the
				// C# handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor> (
						ref weak_implementor_SetOnLoadComplete,
						__CreateIOnLoadCompleteListenerImplementor,
						SetOnLoadComplete,
						h => h.Handler += value);
			}
			remove {
				// Detaches the handler first. If __IsEmpty then reports no handlers left, it runs
				// the clearing lambda, which sends null to Java so the listener is no longer
				// called.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor > (
						ref weak_implementor_SetOnLoadComplete,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor.__IsEmpty,
						__v => SetOnLoadComplete (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this object to the implementor so raised events can carry it as their sender.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor __CreateIOnLoadCompleteListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor (this);
		}

		/// <summary>
		/// Same add/remove scheme as LoadComplete, using weak_implementor_SetOnLongPress and
		/// SetOnLongPress.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.LongPressEventArgs> LongPress {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor> (
						ref weak_implementor_SetOnLongPress,
						__CreateIOnLongPressListenerImplementor,
						SetOnLongPress,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor > (
						ref weak_implementor_SetOnLongPress,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor.__IsEmpty,
						__v => SetOnLongPress (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory used only when the LongPress weak slot is empty or its target has been
		/// collected.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor __CreateIOnLongPressListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor (this);
		}

		/// <summary>
		/// Same scheme, driving SetOnPageChange through weak_implementor_SetOnPageChange.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.PageChangeEventArgs> PageChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor> (
						ref weak_implementor_SetOnPageChange,
						__CreateIOnPageChangeListenerImplementor,
						SetOnPageChange,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor > (
						ref weak_implementor_SetOnPageChange,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor.__IsEmpty,
						__v => SetOnPageChange (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the PageChange implementor with this object as its owner.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor __CreateIOnPageChangeListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor (this);
		}

		/// <summary>
		/// Same scheme, driving SetOnPageError through weak_implementor_SetOnPageError.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.PageErrorEventArgs> PageError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor> (
						ref weak_implementor_SetOnPageError,
						__CreateIOnPageErrorListenerImplementor,
						SetOnPageError,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor > (
						ref weak_implementor_SetOnPageError,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor.__IsEmpty,
						__v => SetOnPageError (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the PageError implementor with this object as its owner.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor __CreateIOnPageErrorListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor (this);
		}

		/// <summary>
		/// Same scheme, driving SetOnPageScroll through weak_implementor_SetOnPageScroll.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.PageScrollEventArgs> PageScroll {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor> (
						ref weak_implementor_SetOnPageScroll,
						__CreateIOnPageScrollListenerImplementor,
						SetOnPageScroll,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor > (
						ref weak_implementor_SetOnPageScroll,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor.__IsEmpty,
						__v => SetOnPageScroll (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the PageScroll implementor with this object as its owner.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor __CreateIOnPageScrollListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor (this);
		}

		/// <summary>
		/// Same scheme, driving SetOnRender through weak_implementor_SetOnRender.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.RenderEventArgs> Render {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor> (
						ref weak_implementor_SetOnRender,
						__CreateIOnRenderListenerImplementor,
						SetOnRender,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor > (
						ref weak_implementor_SetOnRender,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor.__IsEmpty,
						__v => SetOnRender (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the Render implementor with this object as its owner.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor __CreateIOnRenderListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor (this);
		}

		/// <summary>
		/// Same scheme, driving SetOnTap through weak_implementor_SetOnTap.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.TapEventArgs> Tap {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor> (
						ref weak_implementor_SetOnTap,
						__CreateIOnTapListenerImplementor,
						SetOnTap,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor > (
						ref weak_implementor_SetOnTap,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor.__IsEmpty,
						__v => SetOnTap (null),
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the Tap implementor with this object as its owner.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor __CreateIOnTapListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor (this);
		}

		/// <summary>
		/// The Java slot is the OnDraw property, so lambdas assign it instead of calling a Set
		/// method. Adding registers the implementor through the property setter, and removing the
		/// last handler assigns null.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.DrawEventArgs> Draw {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
						ref weak_implementor___SetOnDraw,
						__CreateIOnDrawListenerImplementor,
						__v => OnDraw = __v,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor > (
						ref weak_implementor___SetOnDraw,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
						__v => OnDraw = null,
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Shares the draw implementor factory with Draw but keeps its own weak slot and targets
		/// OnDrawAll. Each slot therefore gets a separate implementor, and handlers added to Draw
		/// are not attached to DrawAll.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.DrawEventArgs> DrawAll {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
						ref weak_implementor___SetOnDrawAll,
						__CreateIOnDrawListenerImplementor,
						__v => OnDrawAll = __v,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor > (
						ref weak_implementor___SetOnDrawAll,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
						__v => OnDrawAll = null,
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// One factory serves both Draw and DrawAll. Each call returns a new implementor, so
		/// sharing the factory never shares an instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor __CreateIOnDrawListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor (this);
		}

		/// <summary>
		/// Works like Draw, but assigns the implementor to the OnError property and resets OnError
		/// to null when the last handler is removed.
		/// </summary>
		public event EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.ErrorEventArgs> Error {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor> (
						ref weak_implementor___SetOnError,
						__CreateIOnErrorListenerImplementor,
						__v => OnError = __v,
						h => h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor > (
						ref weak_implementor___SetOnError,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor.__IsEmpty,
						__v => OnError = null,
						h => h.Handler -= value);
			}
		}

		/// <summary>
		/// Creates the Error implementor with this object as its owner; called only when
		/// weak_implementor___SetOnError holds no live implementor.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor __CreateIOnErrorListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor (this);
		}

    }
}
