#pragma warning disable 1591

namespace Com.Github.Evdalix.Pdfviewer {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']"
	public partial class PDFView : global::Android.Widget.RelativeLayout {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView']/class[@name='Configurator']"
		public partial class Configurator : global::Java.Lang.Object {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDraw' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (nint jnienv, nint native__this, nint native_onDrawListener)
			{
				// Java-to-managed entry for onDraw. BeginMarshalMethod fills the transition and
				// runtime; the transition must then be closed by EndMarshalMethod in the finally
				// block.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				// Zero is the JNI null reference, so every early or failed exit hands null back to
				// the Java caller.
				var __ret = default (nint);
				// When the runtime cannot enter the managed side, nothing has been set up, so the
				// method returns null at once and skips both the try block and EndMarshalMethod.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// DoNotTransfer leaves the incoming reference owned by the Java frame, so the
					// wrapper neither takes nor frees it. The null-forgiving operator assumes the
					// receiver always resolves to a live managed Configurator.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// A zero listener handle resolves to a null listener, which is passed on
					// unchanged rather than rejected.
					var onDrawListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// The call goes through the virtual OnDraw, so a managed override runs. Its
					// result becomes a new local reference that Java receives, or zero when the
					// override returns null.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnDraw (onDrawListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// A managed exception must not unwind across the JNI boundary, so it is given
					// to the runtime. The Java caller then receives the zero still held in __ret.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Runs on both the normal and the exceptional path, so each successful
					// BeginMarshalMethod is matched by exactly one EndMarshalMethod.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDraw' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[global::Android.Runtime.Register ("onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnDraw (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? onDrawListener)
			{
				// Calls the Java onDraw on this object's peer. The argument array is
				// stack-allocated with one slot because the Java method takes one parameter.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// A null listener becomes IntPtr.Zero, which Java sees as null. Any other
					// listener is cast to Java.Lang.Object to reach its existing peer handle, so
					// it must be a Java-backed object.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onDrawListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onDrawListener).Handle);
					// In the lookup string, the text before the dot is the Java method name and
					// the rest is its JNI descriptor. For example,
					// (Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)L...PDFView$Configurator;
					// means one OnDrawListener parameter and a Configurator return, with $ marking
					// the nested class. The call uses virtual dispatch on the Java side.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// TransferLocalRef hands the local reference returned by Java to the wrapper,
					// which releases it. The null-forgiving operator assumes Java never returns
					// null here.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the listener reachable until the Java call has returned. Without it,
					// only the raw handle in global__Params would refer to the listener while Java
					// is still using it.
					global::System.GC.KeepAlive (onDrawListener);
				}
			}

			/// <summary>
			/// This is the connector named in OnDrawAll's Register attribute. It builds the
			/// delegate around n_OnDrawAll on the first call and returns the cached instance
			/// afterwards, and the static field keeps that delegate rooted while native code can
			/// still call it.
			/// </summary>
			private static global::System.Delegate GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
			{
				if (cb_onDrawAll_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onDrawAll_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
				return cb_onDrawAll_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Stops the debugger from breaking on user-unhandled exceptions here, since the catch
			/// block below already forwards every exception to the runtime.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (nint jnienv, nint native__this, nint native_onDrawAllListener)
			{
				// Follows the same marshal sequence as the onDraw callback, but for Java's
				// onDrawAll.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// A failed transition returns null to Java without running the body.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// The receiver handle stays owned by the Java frame; the managed instance is
					// looked up, not created with ownership.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// The parameter type is the same IOnDrawListener that onDraw uses, so the two
					// callbacks accept interchangeable listener objects.
					var onDrawAllListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawAllListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Calls OnDrawAll rather than OnDraw. The two paths differ only in which
					// virtual method, and so which Java method, they reach.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnDrawAll (onDrawAllListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// Reports the exception to the runtime and returns zero, so Java gets null
					// instead of a Configurator.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Closes the transition opened by BeginMarshalMethod, whether the body
					// returned or threw.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onDrawAll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnDrawListener']]"
			[global::Android.Runtime.Register ("onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnDrawAll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? onDrawAllListener)
			{
				// Calls Java's onDrawAll with one listener argument. Only the method name in the
				// lookup string separates it from OnDraw.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// Passing null clears nothing on the C# side; it just sends a Java null, and
					// what Java then does with it is decided there.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onDrawAllListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onDrawAllListener).Handle);
					// Resolves onDrawAll by name and descriptor on this object's peer, then
					// invokes it virtually.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// Wraps the returned Configurator and takes ownership of its local reference,
					// so the caller holds no raw handle to release.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Holds the listener alive across the native call, because its handle was
					// copied into unmanaged stack memory.
					global::System.GC.KeepAlive (onDrawAllListener);
				}
			}

			/// <summary>
			/// Connector for OnError's Register attribute. It creates the delegate lazily around
			/// n_OnError and caches it, so every lookup returns the same instance.
			/// </summary>
			private static global::System.Delegate GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
			{
				if (cb_onError_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onError_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
				return cb_onError_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Exceptions thrown in the error-listener callback are caught below, so the debugger
			/// is told not to treat them as unhandled.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (nint jnienv, nint native__this, nint native_onErrorListener)
			{
				// Entry point used when Java calls onError on a managed subclass. The transition
				// state is local to this call.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// If the managed side cannot be entered, Java gets null and the finally block is
				// never reached.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// The receiver is resolved without taking ownership of the Java reference.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// Resolves the IOnErrorListener peer for the handle, or null for a zero
					// handle.
					var onErrorListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_onErrorListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Runs the possibly overridden OnError and converts its result into a local
					// reference for Java.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnError (onErrorListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// The runtime receives any exception thrown by the override, and zero is
					// returned in place of a Configurator.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Ends the marshal transition on every path that got past BeginMarshalMethod.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnErrorListener']]"
			[global::Android.Runtime.Register ("onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener? onErrorListener)
			{
				// Calls Java's onError with the given listener and returns the Configurator Java
				// hands back.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// A null IOnErrorListener is sent as Java null; a non-null one must already
					// have a Java peer for the cast to work.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onErrorListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onErrorListener).Handle);
					// The descriptor names OnErrorListener as the single parameter type, so the
					// lookup matches only the onError overload with that signature.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// The returned local reference is transferred into the wrapper rather than
					// shared, so it is released once.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Prevents the listener from being collected while Java still holds only its
					// raw handle.
					global::System.GC.KeepAlive (onErrorListener);
				}
			}

			/// <summary>
			/// Connector for OnLoad. A _JniMarshal_PPL_L delegate around n_OnLoad is created on the
			/// first call and reused afterwards.
			/// </summary>
			private static global::System.Delegate GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
			{
				if (cb_onLoad_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onLoad_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
				return cb_onLoad_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Exceptions here are caught and forwarded, so the debugger does not stop on them.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (nint jnienv, nint native__this, nint native_onLoadCompleteListener)
			{
				// Java-to-managed path for onLoad, reached when the receiver is a managed
				// subclass.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// Zero is returned to Java if the transition cannot begin.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// Looks up the managed Configurator for the Java receiver without owning its
					// reference.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// The Java argument is an OnLoadCompleteListener, so it resolves to
					// IOnLoadCompleteListener.
					var onLoadCompleteListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_onLoadCompleteListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Calls the virtual OnLoad and returns its result to Java as a fresh local
					// reference.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnLoad (onLoadCompleteListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// Forwards the exception to the runtime; Java then receives null.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Pairs the earlier BeginMarshalMethod with its end call.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onLoad' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLoadCompleteListener']]"
			[global::Android.Runtime.Register ("onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnLoad (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener? onLoadCompleteListener)
			{
				// Calls Java's onLoad. The managed name is OnLoad, but the listener type is
				// OnLoadCompleteListener, as the descriptor shows.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// Null maps to IntPtr.Zero; any other listener supplies its peer handle.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onLoadCompleteListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onLoadCompleteListener).Handle);
					// The invocation is virtual on the Java side, so a Java subclass override of
					// onLoad is honoured.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onLoad.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// Takes ownership of the returned local reference and gives back the wrapped
					// Configurator.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps onLoadCompleteListener reachable until the native call completes.
					global::System.GC.KeepAlive (onLoadCompleteListener);
				}
			}

			/// <summary>
			/// Connector for OnLongPress. The delegate is built once and kept in its static field
			/// so it stays rooted for native callers.
			/// </summary>
			private static global::System.Delegate GetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler ()
			{
				if (cb_onLongPress_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onLongPress_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_);
				return cb_onLongPress_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// The debugger does not break on exceptions in this callback, because they are caught
			/// and forwarded below.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ (nint jnienv, nint native__this, nint native_onLongPressListener)
			{
				// Entry used when Java calls onLongPress on a managed subclass.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// If BeginMarshalMethod fails, Java gets null and no cleanup is needed.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// The receiver reference is borrowed from Java, not owned.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// A zero handle becomes a null IOnLongPressListener.
					var onLongPressListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (native_onLongPressListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Invokes the virtual OnLongPress and hands its result back as a local
					// reference.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnLongPress (onLongPressListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// Routes the exception to the runtime, and zero goes back to Java.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Always ends the transition once it has begun.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onLongPress' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLongPressListener']]"
			[global::Android.Runtime.Register ("onLongPress", "(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnLongPress (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener? onLongPressListener)
			{
				// Calls Java's onLongPress with one listener argument and returns the Configurator
				// Java provides.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// The cast to Java.Lang.Object is how the listener's JNI handle is reached, so
					// a listener without a Java peer cannot be passed.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onLongPressListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onLongPressListener).Handle);
					// Looks up onLongPress by its full descriptor on this object's peer.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onLongPress.(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// The wrapper owns and releases the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Stops the listener from being collected during the native call, since only
					// its handle sits in global__Params.
					global::System.GC.KeepAlive (onLongPressListener);
				}
			}

			/// <summary>
			/// Connector for OnPageChange. The first call creates the delegate around
			/// n_OnPageChange, and later calls return the cached one.
			/// </summary>
			private static global::System.Delegate GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
			{
				if (cb_onPageChange_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onPageChange_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
				return cb_onPageChange_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Exceptions are forwarded to the runtime below, so the debugger does not treat them
			/// as user-unhandled.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (nint jnienv, nint native__this, nint native_onPageChangeListener)
			{
				// Java-to-managed path for onPageChange, reached when a managed subclass is the
				// receiver.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// Returns null to Java when the managed side cannot be entered.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// Resolves the managed receiver without taking the Java reference.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// Resolves the IOnPageChangeListener, or null when Java passed null.
					var onPageChangeListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_onPageChangeListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Runs the virtual OnPageChange; a null result is sent back as zero.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnPageChange (onPageChangeListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// The exception goes to the runtime, and Java receives null.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Closes the transition on every path after a successful start.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageChange' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageChangeListener']]"
			[global::Android.Runtime.Register ("onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener? onPageChangeListener)
			{
				// Calls Java's onPageChange and returns the Configurator Java gives back.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// A null listener becomes Java null; otherwise the listener's peer handle is
					// sent.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onPageChangeListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onPageChangeListener).Handle);
					// The descriptor names OnPageChangeListener as the single parameter and
					// Configurator as the return type.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// The returned local reference is handed over to the wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Holds the listener alive until the Java call returns.
					global::System.GC.KeepAlive (onPageChangeListener);
				}
			}

			/// <summary>
			/// Connector for OnPageError. The delegate is created lazily and kept in a static field
			/// for reuse.
			/// </summary>
			private static global::System.Delegate GetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
			{
				if (cb_onPageError_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onPageError_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
				return cb_onPageError_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Exceptions in this callback are caught below, so the debugger is told not to break
			/// on them.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (nint jnienv, nint native__this, nint native_onPageErrorListener)
			{
				// Entry point for Java calls to onPageError on a managed subclass.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// A failed transition returns null without calling EndMarshalMethod.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// Borrows the receiver reference; ownership stays with Java.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// Resolves the IOnPageErrorListener, or null for a zero handle.
					var onPageErrorListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_onPageErrorListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Calls the virtual OnPageError and returns its result as a new local
					// reference.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnPageError (onPageErrorListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// Forwards the exception and returns zero to Java.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Ends the transition that BeginMarshalMethod opened.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageErrorListener']]"
			[global::Android.Runtime.Register ("onPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener? onPageErrorListener)
			{
				// Calls Java's onPageError with one listener argument.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// Null is sent as IntPtr.Zero; a non-null listener must expose a Java peer
					// handle.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onPageErrorListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onPageErrorListener).Handle);
					// Virtual call on the Java peer, selected by name and descriptor.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// Wraps the returned Configurator and takes ownership of its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps onPageErrorListener reachable until Java has returned.
					global::System.GC.KeepAlive (onPageErrorListener);
				}
			}

			/// <summary>
			/// Connector for OnPageScroll. It builds the delegate once and returns the cached
			/// instance on every later call.
			/// </summary>
			private static global::System.Delegate GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
			{
				if (cb_onPageScroll_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onPageScroll_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
				return cb_onPageScroll_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// The debugger skips breaking on exceptions here, because they are caught and
			/// forwarded.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (nint jnienv, nint native__this, nint native_onPageScrollListener)
			{
				// Java-to-managed path for onPageScroll, reached when the receiver is a managed
				// subclass.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// Returns null to Java if the transition cannot begin.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// The managed receiver is found without owning the Java reference.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// Resolves the IOnPageScrollListener, or null.
					var onPageScrollListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_onPageScrollListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Dispatches to the virtual OnPageScroll and converts the result for Java.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnPageScroll (onPageScrollListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// Sends the exception to the runtime, and zero is returned.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Ends the transition whether the body returned or threw.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onPageScroll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageScrollListener']]"
			[global::Android.Runtime.Register ("onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener? onPageScrollListener)
			{
				// Calls Java's onPageScroll and returns the resulting Configurator.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// A null listener becomes Java null; otherwise its peer handle is used.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onPageScrollListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onPageScrollListener).Handle);
					// Looks up onPageScroll by descriptor and invokes it virtually on this
					// object's peer.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// The wrapper takes ownership of the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Prevents collection of the listener while its handle is in use by Java.
					global::System.GC.KeepAlive (onPageScrollListener);
				}
			}

			/// <summary>
			/// Connector for OnRender. A _JniMarshal_PPL_L delegate around n_OnRender is created on
			/// the first call and cached.
			/// </summary>
			private static global::System.Delegate GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
			{
				if (cb_onRender_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onRender_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
				return cb_onRender_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Exceptions in this callback are forwarded, so the debugger does not stop on them.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (nint jnienv, nint native__this, nint native_onRenderListener)
			{
				// Entry point for Java calls to onRender on a managed subclass.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// A failed transition returns null to Java straight away.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// Borrows the Java receiver reference to find the managed instance.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// Resolves the IOnRenderListener, or null when Java passed null.
					var onRenderListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_onRenderListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Calls the virtual OnRender; its result goes back as a local reference, or
					// zero for null.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnRender (onRenderListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// The runtime handles the exception, and Java receives null.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Pairs with BeginMarshalMethod on every path past it.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer']/class[@name='PDFView.Configurator']/method[@name='onRender' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnRenderListener']]"
			[global::Android.Runtime.Register ("onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
			public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator? OnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener? onRenderListener)
			{
				// Calls Java's onRender with the given listener.
				try {
					var global__Params = stackalloc global::Java.Interop.JniArgumentValue[1];
					// Null is sent as IntPtr.Zero; a non-null listener supplies its peer handle.
					global__Params[0] = new global::Java.Interop.JniArgumentValue ((onRenderListener == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) onRenderListener).Handle);
					// Virtual Java call resolved by the onRender descriptor.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("onRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", this, global__Params);
					// Takes ownership of the returned local reference and wraps it.
					return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Holds onRenderListener alive until the native call finishes.
					global::System.GC.KeepAlive (onRenderListener);
				}
			}

			/// <summary>
			/// Connector for OnTap. Its delegate around n_OnTap is created once and kept rooted in
			/// a static field.
			/// </summary>
			private static global::System.Delegate GetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
			{
				if (cb_onTap_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
					cb_onTap_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L (n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
				return cb_onTap_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
			}

			/// <summary>
			/// Exceptions in this callback are caught below, so the debugger does not break on
			/// them.
			/// </summary>
			[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
			private static nint n_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (nint jnienv, nint native__this, nint native_onTapListener)
			{
				// Java-to-managed path for onTap, reached when the receiver is a managed subclass.
				global::Java.Interop.JniTransition __envp;
				global::Java.Interop.JniRuntime __rt;
				var __ret = default (nint);
				// Returns null to Java when the managed side cannot be entered.
				if (!global::Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out __envp, out __rt))
					return __ret;
				try {
					// Resolves the managed receiver without taking ownership of the Java
					// reference.
					var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
					// A zero handle gives a null IOnTapListener.
					var onTapListener = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_onTapListener, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
					// Calls the virtual OnTap and returns its result to Java as a local reference.
					__ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.OnTap (onTapListener));
					return __ret;
				} catch (global::System.Exception __e) {
					// The exception is forwarded to the runtime, and zero goes back to Java.
					__rt.OnUserUnhandledException (ref __envp, __e);
					return __ret;
				} finally {
					// Ends the transition on both the normal and the exceptional path.
					global::Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
				}
			}
		}
	}
}
