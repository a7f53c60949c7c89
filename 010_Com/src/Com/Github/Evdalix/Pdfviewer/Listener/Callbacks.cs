/*
 * Lets C# code drive a Java object that holds PDF viewer listeners, and lets Java call back into
 * managed overrides of it. Each managed member forwards to the Java method with the same name and
 * JNI signature, looked up through the static _members table by a "name.signature" id. Each static
 * n_ method goes the other way: Java enters it, it finds the managed peer, and it calls the
 * managed member so a subclass override can answer. The cb_ fields lazily cache the delegates that
 * the Register attributes name. The events at the end wrap the Set methods and the listener
 * properties, and keep the listener implementor they create in a weak reference per event.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Listener {
	/// <java-name>com/github/evdalix/pdfviewer/listener/Callbacks</java-name>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/listener/Callbacks", DoNotGenerateAcw=true)]
	public class Callbacks : global::Java.Lang.Object {
		/// <summary>
		/// One member table shared by every instance of this class and of its managed subclasses,
		/// bound to the Java class named in the Register attribute. Every method below resolves its
		/// Java target through it by an id string that must equal the Java method's name plus JNI
		/// signature, so renaming a Java method or changing a parameter type means updating the id,
		/// the Register attribute and the marshal method together.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/listener/Callbacks", typeof (global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks));
		/// <summary>
		/// Raw JNI class handle taken from _members; it is the same value ThresholdClass returns,
		/// and it does not depend on which instance asks.
		/// </summary>
		internal static new nint class_ref {
			get {
				// The handle belongs to the shared peer type, so callers must not delete or
				// release it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static _members instead of a per-object table, so a managed subclass still
		/// resolves the methods of this Java class through the same lookup.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Same object that every method in this class uses for its lookups.
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle rather than the runtime type's, paired with
		/// ThresholdType below, so both thresholds name this class even for a subclass instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Read from _members, so it always matches class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the type given to the XAPeerMembers constructor above, Callbacks
			// itself, not GetType().
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, with no Java constructor run. transfer decides
		/// ownership of javaReference: TransferLocalRef hands the local reference to this instance,
		/// DoNotTransfer leaves it with the caller, who must keep it valid.
		/// </summary>
		protected Callbacks (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// This constructor runs a constructor inside Java and sets the Handle property.
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Callbacks () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// Handle is checked after the base call because the base may already have bound a Java
			// object; in that case no second Java object is created and the steps below are
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Holds the reference returned by StartCreateInstance until it is attached as this
			// object's handle.
			global::Java.Interop.JniObjectReference reference;
			// GetType() rather than typeof(Callbacks) is passed, so for a managed subclass the
			// object is created for that subclass's Java type; null means no constructor
			// arguments, matching "()V".
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before FinishCreateInstance, so the Java object is already
			// tied to this instance when its constructor runs. TransferLocalRef lets this instance
			// take over the local reference from StartCreateInstance.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes creation by running the Java "()V" constructor on the object attached
			// above; the signature must match the one in the Register attribute on this
			// constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Cached marshal delegate for Java's getOnDraw. It is null until GetGetOnDrawHandler first
		/// runs; the static field keeps the delegate reachable afterwards, so what was handed out
		/// stays valid.
		/// </summary>
		static Delegate? cb_getOnDraw_GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
		/// <summary>
		/// Named as the third argument of the Register attribute on the OnDraw getter; that name is
		/// how n_GetOnDraw gets tied to Java's getOnDraw.
		/// </summary>
		static Delegate GetGetOnDrawHandler ()
		{
			// ??= builds the delegate only on the first call; every later call returns the same
			// instance stored in the field.
			return cb_getOnDraw_GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ ??= new _JniMarshal_PP_L (n_GetOnDraw);
		}

		/// <summary>
		/// Entry point that Java reaches for getOnDraw; jnienv is the calling thread's JNI
		/// environment and native__this is the Java object being asked.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static IntPtr n_GetOnDraw (IntPtr jnienv, IntPtr native__this)
		{
			// When BeginMarshalMethod fails the method returns a zero handle before the try, so
			// neither the catch nor EndMarshalMethod in the finally runs for that call.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default(IntPtr);
			try {
				// DoNotTransfer because native__this is a reference Java passed in for this call
				// only; the lookup must not take ownership of it. The result is the managed peer,
				// which may be a subclass instance.
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Reads OnDraw through the managed property, so a subclass override supplies the
				// answer; ToLocalJniHandle turns the managed listener into a JNI local reference
				// that Java receives as the return value.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnDraw);
			} catch (global::System.Exception __e) {
				// Managed exceptions are not allowed to cross into Java; the runtime is given the
				// exception, and Java sees a zero handle as the result.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				// A zero handle is the same result the failed-setup path returns above.
				return default (IntPtr);
			} finally {
				// Runs after both the normal and the exception path, closing the scope opened by
				// BeginMarshalMethod; it is reached only when that call succeeded.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
		/// <summary>
		/// Cached delegate for Java's setOnDraw; same lazy, build-once pattern as the getter's
		/// field above.
		/// </summary>
		static Delegate? cb_setOnDraw_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__V;
		/// <summary>
		/// Named by the Register attribute on the OnDraw setter, which ties Java's setOnDraw to the
		/// marshal method below.
		/// </summary>
		static Delegate GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
		{
			// Created on the first request and reused after that.
			return cb_setOnDraw_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__V ??= new _JniMarshal_PPL_V (n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
		}

		/// <summary>
		/// Java's setOnDraw lands here with the listener reference as the third argument.
		/// </summary>
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawListener)
		{
			// On failed setup the call returns at once and the managed OnDraw setter is never
			// reached.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				// Finds the managed peer without taking over the reference Java passed.
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The listener reference is also wrapped without ownership; the explicit cast
				// changes the GetObject result to the nullable interface type that the property
				// accepts.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? onDrawListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Assigns through the managed property, so a subclass override of the setter sees
				// the listener that Java passed.
				__this.OnDraw = onDrawListener;
			} catch (global::System.Exception __e) {
				// Exceptions from the assignment are handed to the runtime; there is no result to
				// return to Java.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				// Closes the marshal scope after the assignment or after the exception was
				// reported.
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='getOnDraw' and count(parameter)=0]"
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? OnDraw {
			// Register names Java's getOnDraw, its signature, and the handler getter above; all
			// three must stay in step with __id inside the getter.
			[global::Android.Runtime.Register ("getOnDraw", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawHandler")]
			get {
				// The id is the Java method name, a dot, and the JNI signature; _members uses it
				// as the lookup key.
				const string __id = "getOnDraw.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;";
				// Runs Java's getOnDraw on this object; the result is a JNI object reference that
				// has not yet been wrapped.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference to the wrapper, so the getter does
				// not leave a JNI local reference behind for the caller to release.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Ties Java's setOnDraw to the setter handler getter; the signature takes one
			// OnDrawListener and returns void.
			[global::Android.Runtime.Register ("setOnDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			set {
				// Must match the name and signature in the Register attribute just above.
				const string __id = "setOnDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V";
				try {
					// One stack slot for the single listener argument; stackalloc is why the
					// property is declared unsafe.
					var __args = stackalloc JniArgumentValue [1];
					// Null goes to Java as a zero handle. Otherwise the interface is cast to
					// Java.Lang.Object to read Handle, so a listener that does not derive from
					// Java.Lang.Object throws InvalidCastException here before Java is called.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Runs Java's setOnDraw on this object with the one argument built above.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so its wrapper
					// cannot be collected and its handle released while Java still uses the raw
					// handle in the argument slot.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's getOnDrawAll; a separate Java property from getOnDraw, even
		/// though both carry the same listener type.
		/// </summary>
		static Delegate? cb_getOnDrawAll_GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
		/// <summary>
		/// Named by the Register attribute on the OnDrawAll getter; builds the delegate once and
		/// reuses it.
		/// </summary>
		static Delegate GetGetOnDrawAllHandler ()
		{
			return cb_getOnDrawAll_GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ ??= new _JniMarshal_PP_L (n_GetOnDrawAll);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static IntPtr n_GetOnDrawAll (IntPtr jnienv, IntPtr native__this)
		{
			// A failed setup returns a zero handle and skips the rest of the method, finally
			// included.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default(IntPtr);
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The managed OnDrawAll getter, or its override, supplies the listener; Java gets
				// a new local reference to it.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnDrawAll);
			} catch (global::System.Exception __e) {
				// Exceptions stop at this boundary and Java receives a zero handle.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default (IntPtr);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
		/// <summary>
		/// Cached delegate for Java's setOnDrawAll, filled on the first request.
		/// </summary>
		static Delegate? cb_setOnDrawAll_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__V;
		static Delegate GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
		{
			return cb_setOnDrawAll_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__V ??= new _JniMarshal_PPL_V (n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawAllListener)
		{
			// On failed setup the managed setter is not run.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without taking over Java's reference, then cast to the nullable listener
				// interface.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? onDrawAllListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawAllListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Goes through the managed property so an override of the OnDrawAll setter is
				// honoured.
				__this.OnDrawAll = onDrawAllListener;
			} catch (global::System.Exception __e) {
				// Reported to the runtime; Java's void call returns normally after that.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='getOnDrawAll' and count(parameter)=0]"
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? OnDrawAll {
			// Binds Java's getOnDrawAll to GetGetOnDrawAllHandler; the return type in the
			// signature is the same OnDrawListener as for getOnDraw.
			[global::Android.Runtime.Register ("getOnDrawAll", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawAllHandler")]
			get {
				// The lookup key differs from OnDraw's only in the method name.
				const string __id = "getOnDrawAll.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Binds Java's setOnDrawAll; kept in step with __id in the setter body.
			[global::Android.Runtime.Register ("setOnDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			set {
				const string __id = "setOnDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Null becomes a zero handle; a non-null listener must derive from
					// Java.Lang.Object for the cast to succeed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Runs Java's setOnDrawAll on this object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener alive until Java has finished with its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's getOnError, whose result has the OnErrorListener type rather
		/// than the draw listener type.
		/// </summary>
		static Delegate? cb_getOnError_GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
		/// <summary>
		/// Named by the Register attribute on the OnError getter.
		/// </summary>
		static Delegate GetGetOnErrorHandler ()
		{
			return cb_getOnError_GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ ??= new _JniMarshal_PP_L (n_GetOnError);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static IntPtr n_GetOnError (IntPtr jnienv, IntPtr native__this)
		{
			// On failed setup Java receives a zero handle and no managed code runs.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default(IntPtr);
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// A subclass override of the OnError getter decides what Java receives.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnError);
			} catch (global::System.Exception __e) {
				// Exceptions are reported, and a zero handle is returned in their place.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default (IntPtr);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
		/// <summary>
		/// Cached delegate for Java's setOnError.
		/// </summary>
		static Delegate? cb_setOnError_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener__V;
		static Delegate GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
		{
			return cb_setOnError_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener__V ??= new _JniMarshal_PPL_V (n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onErrorListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The incoming OnErrorListener reference is wrapped without ownership and cast to
				// the nullable interface.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener? onErrorListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_onErrorListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Assigned through the managed property so that overrides of the setter run.
				__this.OnError = onErrorListener;
			} catch (global::System.Exception __e) {
				// An exception thrown by the assignment is reported instead of reaching Java.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='getOnError' and count(parameter)=0]"
		public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener? OnError {
			// Binds Java's getOnError, which takes no arguments and returns an OnErrorListener.
			[global::Android.Runtime.Register ("getOnError", "()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;", "GetGetOnErrorHandler")]
			get {
				const string __id = "getOnError.()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;";
				// Calls Java's getOnError on this object.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is adopted by the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Binds Java's setOnError; the Error event near the end registers its implementor
			// through this setter.
			[global::Android.Runtime.Register ("setOnError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V", "GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			set {
				const string __id = "setOnError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Null becomes a zero handle; otherwise the listener is cast to
					// Java.Lang.Object to read its handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Runs Java's setOnError on this object.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the listener reachable until the call returns.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's callLinkHandler, which takes one LinkTapEvent and returns
		/// nothing.
		/// </summary>
		static Delegate? cb_callLinkHandler_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent__V;
		/// <summary>
		/// Named by the Register attribute on CallLinkHandler.
		/// </summary>
		static Delegate GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler ()
		{
			return cb_callLinkHandler_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent__V ??= new _JniMarshal_PPL_V (n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			// On failed setup the managed CallLinkHandler is never called.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The LinkTapEvent reference belongs to Java's call, so it is wrapped with
				// DoNotTransfer before the managed method sees it.
				global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? e = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_e, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Calls the managed method, so a subclass override handles the event Java passed.
				__this.CallLinkHandler (e);
			} catch (global::System.Exception __e) {
				// An exception thrown by an override is reported to the runtime instead of
				// propagating into Java.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callLinkHandler' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.model.LinkTapEvent']]"
		[global::Android.Runtime.Register ("callLinkHandler", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", "GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler")]
		public virtual unsafe void CallLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent e)
		{
			// Key for Java's callLinkHandler, with the LinkTapEvent class in its signature.
			const string __id = "callLinkHandler.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V";
			try {
				// One slot for the event object.
				var __args = stackalloc JniArgumentValue [1];
				// Null becomes a zero handle. LinkTapEvent is a class, so its Handle is read
				// directly, without the Java.Lang.Object cast that the interface parameters need.
				__args [0] = new JniArgumentValue (e == null ? IntPtr.Zero : e.Handle);
				// Runs Java's callLinkHandler on this object with the event.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps e alive until the Java call has returned.
				GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnLoadComplete, whose only argument is an int.
		/// </summary>
		static Delegate? cb_callOnLoadComplete_CallOnLoadComplete_I_V;
		/// <summary>
		/// Named by the Register attribute on CallOnLoadComplete.
		/// </summary>
		static Delegate GetCallOnLoadComplete_IHandler ()
		{
			return cb_callOnLoadComplete_CallOnLoadComplete_I_V ??= new _JniMarshal_PPI_V (n_CallOnLoadComplete_I);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_CallOnLoadComplete_I (IntPtr jnienv, IntPtr native__this, int pagesCount)
		{
			// On failed setup the managed override is skipped.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Passes the page count straight to the managed method, where a subclass override
				// can act on it.
				__this.CallOnLoadComplete (pagesCount);
			} catch (global::System.Exception __e) {
				// Exceptions are reported; Java's void call gets no result either way.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnLoadComplete' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("callOnLoadComplete", "(I)V", "GetCallOnLoadComplete_IHandler")]
		public virtual unsafe void CallOnLoadComplete (int pagesCount)
		{
			// Key for Java's callOnLoadComplete, which takes a single int.
			const string __id = "callOnLoadComplete.(I)V";
			try {
				// A single slot holds the int; no reference is involved, which is why the finally
				// below is empty and nothing is kept alive.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pagesCount);
				// Runs Java's callOnLoadComplete with pagesCount as given; no range check is made
				// on the managed side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnLongPress, which takes an Android MotionEvent.
		/// </summary>
		static Delegate? cb_callOnLongPress_CallOnLongPress_Landroid_view_MotionEvent__V;
		/// <summary>
		/// Named by the Register attribute on CallOnLongPress.
		/// </summary>
		static Delegate GetCallOnLongPress_Landroid_view_MotionEvent_Handler ()
		{
			return cb_callOnLongPress_CallOnLongPress_Landroid_view_MotionEvent__V ??= new _JniMarshal_PPL_V (n_CallOnLongPress_Landroid_view_MotionEvent_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_CallOnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			// Nothing managed runs if the marshal setup fails.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The MotionEvent is wrapped without taking Java's reference, so the wrapper does
				// not own it.
				global::Android.Views.MotionEvent? e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Hands the wrapped MotionEvent to the managed method or its override.
				__this.CallOnLongPress (e);
			} catch (global::System.Exception __e) {
				// An override's exception is reported to the runtime and not rethrown into Java.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnLongPress' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[global::Android.Runtime.Register ("callOnLongPress", "(Landroid/view/MotionEvent;)V", "GetCallOnLongPress_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe void CallOnLongPress (global::Android.Views.MotionEvent? e)
		{
			// Key for Java's callOnLongPress, with the MotionEvent type in its signature.
			const string __id = "callOnLongPress.(Landroid/view/MotionEvent;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null becomes a zero handle; otherwise the event's own handle goes to Java.
				__args [0] = new JniArgumentValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Runs Java's callOnLongPress on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps e alive until Java returns, so the handle in the argument slot stays
				// valid.
				GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnPageChange, which takes two ints.
		/// </summary>
		static Delegate? cb_callOnPageChange_CallOnPageChange_II_V;
		/// <summary>
		/// Named by the Register attribute on CallOnPageChange.
		/// </summary>
		static Delegate GetCallOnPageChange_IIHandler ()
		{
			return cb_callOnPageChange_CallOnPageChange_II_V ??= new _JniMarshal_PPII_V (n_CallOnPageChange_II);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_CallOnPageChange_II (IntPtr jnienv, IntPtr native__this, int page, int pagesCount)
		{
			// If setup fails, Java's page-change call has no managed effect.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Passes both ints unchanged and in the same order to the managed method.
				__this.CallOnPageChange (page, pagesCount);
			} catch (global::System.Exception __e) {
				// An exception from an override is reported to the runtime.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnPageChange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("callOnPageChange", "(II)V", "GetCallOnPageChange_IIHandler")]
		public virtual unsafe void CallOnPageChange (int page, int pagesCount)
		{
			// Key for Java's callOnPageChange; both parameters are int.
			const string __id = "callOnPageChange.(II)V";
			try {
				// Two slots, one for each int.
				var __args = stackalloc JniArgumentValue [2];
				// Slot 0 is page and slot 1 is pagesCount; swapping the two assignments would
				// still compile but would hand Java the values in the wrong parameters, for
				// example page 3 of 10 would be sent as page 10 of 3.
				__args [0] = new JniArgumentValue (page);
				__args [1] = new JniArgumentValue (pagesCount);
				// Runs Java's callOnPageChange; with only ints passed, the finally below has
				// nothing to keep alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnPageError, which takes an int and a Throwable and
		/// returns a boolean.
		/// </summary>
		static Delegate? cb_callOnPageError_CallOnPageError_ILjava_lang_Throwable__Z;
		/// <summary>
		/// Named by the Register attribute on CallOnPageError.
		/// </summary>
		static Delegate GetCallOnPageError_ILjava_lang_Throwable_Handler ()
		{
			return cb_callOnPageError_CallOnPageError_ILjava_lang_Throwable__Z ??= new _JniMarshal_PPIL_B (n_CallOnPageError_ILjava_lang_Throwable_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static sbyte n_CallOnPageError_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int page, IntPtr native_error)
		{
			// On failed setup Java receives 0, which it reads as false.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default(sbyte);
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The Throwable is wrapped without taking over Java's reference.
				global::Java.Lang.Throwable? error = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_error, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The managed method or its override decides the boolean answer Java receives.
				bool __result = __this.CallOnPageError (page, error);
				// true becomes 1 and false becomes 0; for example an override returning true sends
				// 1 back to Java.
				return __result ? (sbyte) 1 : (sbyte) 0;
			} catch (global::System.Exception __e) {
				// When an override throws, the exception is reported and Java gets 0, the same
				// value as false.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default (sbyte);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnPageError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("callOnPageError", "(ILjava/lang/Throwable;)Z", "GetCallOnPageError_ILjava_lang_Throwable_Handler")]
		public virtual unsafe bool CallOnPageError (int page, global::Java.Lang.Throwable? error)
		{
			// Key for Java's callOnPageError; the trailing Z is the boolean return type.
			const string __id = "callOnPageError.(ILjava/lang/Throwable;)Z";
			try {
				// Two slots: the int page first, then the Throwable.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (page);
				// A null error is sent as a zero handle.
				__args [1] = new JniArgumentValue (error == null ? IntPtr.Zero : error.Handle);
				// Calls Java's callOnPageError on this object and reads back its boolean result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps error reachable until Java has returned.
				GC.KeepAlive (error);
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnPageScroll, which takes an int and a float.
		/// </summary>
		static Delegate? cb_callOnPageScroll_CallOnPageScroll_IF_V;
		/// <summary>
		/// Named by the Register attribute on CallOnPageScroll.
		/// </summary>
		static Delegate GetCallOnPageScroll_IFHandler ()
		{
			return cb_callOnPageScroll_CallOnPageScroll_IF_V ??= new _JniMarshal_PPIF_V (n_CallOnPageScroll_IF);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_CallOnPageScroll_IF (IntPtr jnienv, IntPtr native__this, int currentPage, float offset)
		{
			// A failed setup skips the managed call.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Passes the page index and the float offset unchanged to the managed method.
				__this.CallOnPageScroll (currentPage, offset);
			} catch (global::System.Exception __e) {
				// An override's exception is reported to the runtime.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnPageScroll' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("callOnPageScroll", "(IF)V", "GetCallOnPageScroll_IFHandler")]
		public virtual unsafe void CallOnPageScroll (int currentPage, float offset)
		{
			// Key for Java's callOnPageScroll: int, then float, no return value.
			const string __id = "callOnPageScroll.(IF)V";
			try {
				// Two slots; their order has to follow the signature, int first.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (currentPage);
				// The offset is passed as a JNI float with no conversion or clamping, so any float
				// value, NaN included, reaches Java as it is.
				__args [1] = new JniArgumentValue (offset);
				// Runs Java's callOnPageScroll; only primitives are passed, so the finally below
				// is empty.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnRender, which takes a single int.
		/// </summary>
		static Delegate? cb_callOnRender_CallOnRender_I_V;
		/// <summary>
		/// Named by the Register attribute on CallOnRender.
		/// </summary>
		static Delegate GetCallOnRender_IHandler ()
		{
			return cb_callOnRender_CallOnRender_I_V ??= new _JniMarshal_PPI_V (n_CallOnRender_I);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_CallOnRender_I (IntPtr jnienv, IntPtr native__this, int pagesCount)
		{
			// A failed setup skips the managed call.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Passes the page count to the managed method or its override.
				__this.CallOnRender (pagesCount);
			} catch (global::System.Exception __e) {
				// An override's exception is reported to the runtime.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnRender' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("callOnRender", "(I)V", "GetCallOnRender_IHandler")]
		public virtual unsafe void CallOnRender (int pagesCount)
		{
			// Key for Java's callOnRender; same signature shape as callOnLoadComplete but a
			// different Java method.
			const string __id = "callOnRender.(I)V";
			try {
				// One int slot; nothing needs to be kept alive afterwards.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pagesCount);
				// Runs Java's callOnRender with pagesCount as given.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's callOnTap, which takes a MotionEvent and returns a boolean.
		/// </summary>
		static Delegate? cb_callOnTap_CallOnTap_Landroid_view_MotionEvent__Z;
		/// <summary>
		/// Named by the Register attribute on CallOnTap.
		/// </summary>
		static Delegate GetCallOnTap_Landroid_view_MotionEvent_Handler ()
		{
			return cb_callOnTap_CallOnTap_Landroid_view_MotionEvent__Z ??= new _JniMarshal_PPL_B (n_CallOnTap_Landroid_view_MotionEvent_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static sbyte n_CallOnTap_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			// On failed setup Java receives 0, read as false.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return default(sbyte);
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The MotionEvent is wrapped without taking over Java's reference.
				global::Android.Views.MotionEvent? e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The managed method or its override decides the result Java sees.
				bool __result = __this.CallOnTap (e);
				// Converts the bool to 1 or 0 for Java; false, for example, becomes 0.
				return __result ? (sbyte) 1 : (sbyte) 0;
			} catch (global::System.Exception __e) {
				// A throwing override is reported, and Java gets 0 just as for a false result.
				__runtime.OnUserUnhandledException (ref __envp, __e);
				return default (sbyte);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnTap' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[global::Android.Runtime.Register ("callOnTap", "(Landroid/view/MotionEvent;)Z", "GetCallOnTap_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool CallOnTap (global::Android.Views.MotionEvent? e)
		{
			// Key for Java's callOnTap; the trailing Z marks the boolean return.
			const string __id = "callOnTap.(Landroid/view/MotionEvent;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null event is passed as a zero handle.
				__args [0] = new JniArgumentValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Calls Java's callOnTap on this object and returns its boolean result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps e alive until the Java call has returned.
				GC.KeepAlive (e);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setLinkHandler, which takes a LinkHandler from the link
		/// package.
		/// </summary>
		static Delegate? cb_setLinkHandler_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler__V;
		/// <summary>
		/// Named by the Register attribute on SetLinkHandler.
		/// </summary>
		static Delegate GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler ()
		{
			return cb_setLinkHandler_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler__V ??= new _JniMarshal_PPL_V (n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkHandler)
		{
			// A failed setup skips the managed call.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable ILinkHandler interface.
				global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler? linkHandler = (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (native_linkHandler, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls the managed method so an override sees the handler Java passed.
				__this.SetLinkHandler (linkHandler);
			} catch (global::System.Exception __e) {
				// An override's exception is reported to the runtime.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setLinkHandler' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.link.LinkHandler']]"
		[global::Android.Runtime.Register ("setLinkHandler", "(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V", "GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler")]
		public virtual unsafe void SetLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler? linkHandler)
		{
			// Key for Java's setLinkHandler; unlike the listener setters, no event in this class
			// wraps it.
			const string __id = "setLinkHandler.(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null becomes a zero handle; a non-null handler must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (linkHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) linkHandler).Handle);
				// Runs Java's setLinkHandler on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler reachable until Java has returned.
				GC.KeepAlive (linkHandler);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnLoadComplete.
		/// </summary>
		static Delegate? cb_setOnLoadComplete_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnLoadComplete.
		/// </summary>
		static Delegate GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
		{
			return cb_setOnLoadComplete_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener__V ??= new _JniMarshal_PPL_V (n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLoadCompleteListener)
		{
			// On failed setup the managed setter is not called.
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without taking over Java's reference, then cast to the nullable listener
				// interface.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener? onLoadCompleteListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_onLoadCompleteListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Goes through the managed method so a subclass override takes part.
				__this.SetOnLoadComplete (onLoadCompleteListener);
			} catch (global::System.Exception __e) {
				// An override's exception is reported to the runtime.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnLoadComplete' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLoadCompleteListener']]"
		[global::Android.Runtime.Register ("setOnLoadComplete", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V", "GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
		public virtual unsafe void SetOnLoadComplete (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener? onLoadCompleteListener)
		{
			// Key for Java's setOnLoadComplete. The LoadComplete event below also registers its
			// implementor through this method, and calling it directly does not change
			// weak_implementor_SetOnLoadComplete.
			const string __id = "setOnLoadComplete.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null clears the Java listener by sending a zero handle; otherwise the listener's
				// handle is read through a Java.Lang.Object cast.
				__args [0] = new JniArgumentValue (onLoadCompleteListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onLoadCompleteListener).Handle);
				// Runs Java's setOnLoadComplete on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the call returns.
				GC.KeepAlive (onLoadCompleteListener);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnLongPress.
		/// </summary>
		static Delegate? cb_setOnLongPress_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnLongPress.
		/// </summary>
		static Delegate GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler ()
		{
			return cb_setOnLongPress_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener__V ??= new _JniMarshal_PPL_V (n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLongPressListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable IOnLongPressListener.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener? onLongPressListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (native_onLongPressListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls through the managed method, so overrides apply.
				__this.SetOnLongPress (onLongPressListener);
			} catch (global::System.Exception __e) {
				// An override's exception is reported to the runtime.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnLongPress' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLongPressListener']]"
		[global::Android.Runtime.Register ("setOnLongPress", "(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V", "GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler")]
		public virtual unsafe void SetOnLongPress (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener? onLongPressListener)
		{
			// Key for Java's setOnLongPress; used directly and as the registration callback of the
			// LongPress event.
			const string __id = "setOnLongPress.(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the listener's handle read through the
				// Java.Lang.Object cast.
				__args [0] = new JniArgumentValue (onLongPressListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onLongPressListener).Handle);
				// Runs Java's setOnLongPress on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until Java returns.
				GC.KeepAlive (onLongPressListener);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnPageChange.
		/// </summary>
		static Delegate? cb_setOnPageChange_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnPageChange.
		/// </summary>
		static Delegate GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
		{
			return cb_setOnPageChange_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener__V ??= new _JniMarshal_PPL_V (n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageChangeListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable IOnPageChangeListener.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener? onPageChangeListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_onPageChangeListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls through the managed method, so overrides apply.
				__this.SetOnPageChange (onPageChangeListener);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnPageChange' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageChangeListener']]"
		[global::Android.Runtime.Register ("setOnPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V", "GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
		public virtual unsafe void SetOnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener? onPageChangeListener)
		{
			// Key for Java's setOnPageChange; the PageChange event also registers and clears its
			// implementor through this method.
			const string __id = "setOnPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the listener's handle.
				__args [0] = new JniArgumentValue (onPageChangeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onPageChangeListener).Handle);
				// Runs Java's setOnPageChange on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the call returns.
				GC.KeepAlive (onPageChangeListener);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnPageError.
		/// </summary>
		static Delegate? cb_setOnPageError_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnPageError.
		/// </summary>
		static Delegate GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
		{
			return cb_setOnPageError_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener__V ??= new _JniMarshal_PPL_V (n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageErrorListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable IOnPageErrorListener.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener? onPageErrorListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_onPageErrorListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls through the managed method, so overrides apply.
				__this.SetOnPageError (onPageErrorListener);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnPageError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageErrorListener']]"
		[global::Android.Runtime.Register ("setOnPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V", "GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
		public virtual unsafe void SetOnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener? onPageErrorListener)
		{
			// Key for Java's setOnPageError; the PageError event also registers through this
			// method.
			const string __id = "setOnPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the listener's handle.
				__args [0] = new JniArgumentValue (onPageErrorListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onPageErrorListener).Handle);
				// Runs Java's setOnPageError on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until Java returns.
				GC.KeepAlive (onPageErrorListener);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnPageScroll.
		/// </summary>
		static Delegate? cb_setOnPageScroll_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnPageScroll.
		/// </summary>
		static Delegate GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
		{
			return cb_setOnPageScroll_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener__V ??= new _JniMarshal_PPL_V (n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageScrollListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable IOnPageScrollListener.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener? onPageScrollListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_onPageScrollListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls through the managed method, so overrides apply.
				__this.SetOnPageScroll (onPageScrollListener);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnPageScroll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageScrollListener']]"
		[global::Android.Runtime.Register ("setOnPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V", "GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
		public virtual unsafe void SetOnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener? onPageScrollListener)
		{
			// Key for Java's setOnPageScroll; the PageScroll event also registers through this
			// method.
			const string __id = "setOnPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the listener's handle.
				__args [0] = new JniArgumentValue (onPageScrollListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onPageScrollListener).Handle);
				// Runs Java's setOnPageScroll on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the call returns.
				GC.KeepAlive (onPageScrollListener);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnRender.
		/// </summary>
		static Delegate? cb_setOnRender_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnRender.
		/// </summary>
		static Delegate GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
		{
			return cb_setOnRender_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener__V ??= new _JniMarshal_PPL_V (n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onRenderListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable IOnRenderListener.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener? onRenderListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_onRenderListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls through the managed method, so overrides apply.
				__this.SetOnRender (onRenderListener);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnRender' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnRenderListener']]"
		[global::Android.Runtime.Register ("setOnRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V", "GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
		public virtual unsafe void SetOnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener? onRenderListener)
		{
			// Key for Java's setOnRender; the Render event also registers through this method.
			const string __id = "setOnRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the listener's handle.
				__args [0] = new JniArgumentValue (onRenderListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onRenderListener).Handle);
				// Runs Java's setOnRender on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until Java returns.
				GC.KeepAlive (onRenderListener);
			}
		}

		/// <summary>
		/// Cached delegate for Java's setOnTap.
		/// </summary>
		static Delegate? cb_setOnTap_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener__V;
		/// <summary>
		/// Named by the Register attribute on SetOnTap.
		/// </summary>
		static Delegate GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
		{
			return cb_setOnTap_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener__V ??= new _JniMarshal_PPL_V (n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptionsAttribute]
		static void n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onTapListener)
		{
			if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.Callbacks> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Wrapped without ownership and cast to the nullable IOnTapListener.
				global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener? onTapListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener?)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_onTapListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Calls through the managed method, so overrides apply.
				__this.SetOnTap (onTapListener);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnTap' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnTapListener']]"
		[global::Android.Runtime.Register ("setOnTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V", "GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
		public virtual unsafe void SetOnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener? onTapListener)
		{
			// Key for Java's setOnTap; the Tap event also registers and clears its implementor
			// through this method.
			const string __id = "setOnTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, otherwise the listener's handle.
				__args [0] = new JniArgumentValue (onTapListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onTapListener).Handle);
				// Runs Java's setOnTap on this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener alive until the call returns.
				GC.KeepAlive (onTapListener);
			}
		}

		/// <summary>
		/// Weak reference to the listener implementor made for LoadComplete; null until the first
		/// handler is added, and being weak it does not by itself keep the implementor alive.
		/// </summary>
		WeakReference? weak_implementor_SetOnLoadComplete;
		/// <summary>
		/// <para>Callback called when document is loaded.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.LoadCompleteEventArgs> LoadComplete {
			add {
				// EventHelper receives four things: the weak field to read and update, the factory
				// that makes a new implementor, SetOnLoadComplete to register it with Java, and an
				// action that appends value to the implementor's Handler delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor> (
						ref weak_implementor_SetOnLoadComplete,
						__CreateIOnLoadCompleteListenerImplementor,
						SetOnLoadComplete,
						__h => __h.Handler += value);
			}
			remove {
				// Removal passes the weak field, __IsEmpty so EventHelper can check whether any
				// handler is left, a callback that clears the Java listener with
				// SetOnLoadComplete(null) and ignores its argument, and an action that takes value
				// off Handler.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor> (
						ref weak_implementor_SetOnLoadComplete,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor.__IsEmpty,
						(v) => SetOnLoadComplete (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory handed to AddEventHandler; each call passes this instance to a new implementor.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor __CreateIOnLoadCompleteListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the LongPress implementor; it changes only through the event
		/// accessors, not when SetOnLongPress is called directly.
		/// </summary>
		WeakReference? weak_implementor_SetOnLongPress;
		/// <summary>
		/// <para>Callback called when the user long taps at one point.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.LongPressEventArgs> LongPress {
			add {
				// Registers through SetOnLongPress, so adding a handler replaces any listener set
				// earlier by a direct SetOnLongPress call with the implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor> (
						ref weak_implementor_SetOnLongPress,
						__CreateIOnLongPressListenerImplementor,
						SetOnLongPress,
						__h => __h.Handler += value);
			}
			remove {
				// When __IsEmpty reports no handlers, the clear callback sets Java's long-press
				// listener to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor> (
						ref weak_implementor_SetOnLongPress,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor.__IsEmpty,
						(v) => SetOnLongPress (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor __CreateIOnLongPressListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the PageChange implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnPageChange;
		/// <summary>
		/// <para>Callback called when the page is changed.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.PageChangeEventArgs> PageChange {
			add {
				// Same add pattern, with SetOnPageChange as the registration step.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor> (
						ref weak_implementor_SetOnPageChange,
						__CreateIOnPageChangeListenerImplementor,
						SetOnPageChange,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing uses SetOnPageChange(null), which reaches Java as a zero handle.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor> (
						ref weak_implementor_SetOnPageChange,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor.__IsEmpty,
						(v) => SetOnPageChange (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new page-change implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor __CreateIOnPageChangeListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the PageError implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnPageError;
		/// <summary>
		/// <para>Callback called when the page could not be opened or renderered.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.PageErrorEventArgs> PageError {
			add {
				// Same add pattern, with SetOnPageError as the registration step.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor> (
						ref weak_implementor_SetOnPageError,
						__CreateIOnPageErrorListenerImplementor,
						SetOnPageError,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing uses SetOnPageError(null).
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor> (
						ref weak_implementor_SetOnPageError,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor.__IsEmpty,
						(v) => SetOnPageError (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new page-error implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor __CreateIOnPageErrorListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the PageScroll implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnPageScroll;
		/// <summary>
		/// <para>Callback called when the page is scrolled.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.PageScrollEventArgs> PageScroll {
			add {
				// Same add pattern, with SetOnPageScroll as the registration step.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor> (
						ref weak_implementor_SetOnPageScroll,
						__CreateIOnPageScrollListenerImplementor,
						SetOnPageScroll,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing uses SetOnPageScroll(null).
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor> (
						ref weak_implementor_SetOnPageScroll,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor.__IsEmpty,
						(v) => SetOnPageScroll (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new page-scroll implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor __CreateIOnPageScrollListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the Render implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnRender;
		/// <summary>
		/// <para>Callback called when the document is rendered.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.RenderEventArgs> Render {
			add {
				// Same add pattern, with SetOnRender as the registration step.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor> (
						ref weak_implementor_SetOnRender,
						__CreateIOnRenderListenerImplementor,
						SetOnRender,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing uses SetOnRender(null).
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor> (
						ref weak_implementor_SetOnRender,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor.__IsEmpty,
						(v) => SetOnRender (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new render implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor __CreateIOnRenderListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the Tap implementor.
		/// </summary>
		WeakReference? weak_implementor_SetOnTap;
		/// <summary>
		/// <para>Called when the user taps on the PDF file.</para>
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.TapEventArgs> Tap {
			add {
				// Same add pattern, with SetOnTap as the registration step.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor> (
						ref weak_implementor_SetOnTap,
						__CreateIOnTapListenerImplementor,
						SetOnTap,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing uses SetOnTap(null).
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor> (
						ref weak_implementor_SetOnTap,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor.__IsEmpty,
						(v) => SetOnTap (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new tap implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor __CreateIOnTapListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor (this);
		}

		/// <summary>
		/// Own weak field for Draw, separate from DrawAll's, so the two events track different
		/// implementors even though both use IOnDrawListenerImplementor.
		/// </summary>
		WeakReference? weak_implementor___SetOnDraw;
		/// <summary>
		/// Raises DrawEventArgs for the listener held in the OnDraw property; it has no Set method,
		/// so the property setter is used instead.
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.DrawEventArgs> Draw {
			add {
				// The registration step is a lambda that assigns the implementor to OnDraw, and so
				// goes through the property setter and Java's setOnDraw.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
						ref weak_implementor___SetOnDraw,
						__CreateIOnDrawListenerImplementor,
						(v) => OnDraw = v,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing assigns null to OnDraw, which the setter sends to Java as a zero
				// handle.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
						ref weak_implementor___SetOnDraw,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
						(v) => OnDraw = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Own weak field for DrawAll; adding a Draw handler never affects this one.
		/// </summary>
		WeakReference? weak_implementor___SetOnDrawAll;
		/// <summary>
		/// Same DrawEventArgs as Draw, but wired to the OnDrawAll property and so to Java's
		/// setOnDrawAll.
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.DrawEventArgs> DrawAll {
			add {
				// Registration assigns the implementor to OnDrawAll through the property setter.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
						ref weak_implementor___SetOnDrawAll,
						__CreateIOnDrawListenerImplementor,
						(v) => OnDrawAll = v,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing assigns null to OnDrawAll.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
						ref weak_implementor___SetOnDrawAll,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
						(v) => OnDrawAll = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Shared factory for Draw and DrawAll; each call returns a new object, so the two events
		/// never receive the same implementor from it.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor __CreateIOnDrawListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor (this);
		}

		/// <summary>
		/// Weak reference to the Error implementor.
		/// </summary>
		WeakReference? weak_implementor___SetOnError;
		/// <summary>
		/// Wired to the OnError property instead of a Set method, in the same way as Draw.
		/// </summary>
		public event global::System.EventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.ErrorEventArgs> Error {
			add {
				// Registration assigns the implementor to OnError, which sends it to Java's
				// setOnError.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor> (
						ref weak_implementor___SetOnError,
						__CreateIOnErrorListenerImplementor,
						(v) => OnError = v,
						__h => __h.Handler += value);
			}
			remove {
				// Clearing assigns null to OnError.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor> (
						ref weak_implementor___SetOnError,
						global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor.__IsEmpty,
						(v) => OnError = null,
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Each call returns a new error implementor bound to this instance.
		/// </summary>
		global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor __CreateIOnErrorListenerImplementor ()
		{
			return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor (this);
		}

	}
}
