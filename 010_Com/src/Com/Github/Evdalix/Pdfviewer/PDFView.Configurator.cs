/*
 * Connects the Java class com/github/evdalix/pdfviewer/PDFView$Configurator to a managed peer, so
 * its options can be set from C# and managed overrides can be reached from Java. In the
 * managed-to-Java direction, each public virtual method packs its argument into a
 * JniArgumentValue. It then calls the Java method named by its name-and-signature string through
 * the shared _members table and wraps the returned local reference as a Configurator, which is
 * what lets option calls chain up to Load. In the other direction, each Register attribute names a
 * static Get...Handler that lazily builds and caches a delegate over an n_ method. When Java calls
 * in, that n_ method resolves the managed peer, turns jboolean bytes into bool, runs the virtual
 * method and returns the result as a local JNI handle. Exceptions on that path are reported to the
 * runtime and a default value goes back, so they do not unwind into Java.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Github.Evdalix.Pdfviewer
{
    public partial class PDFView : global::Android.Widget.RelativeLayout
    {
        [global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/PDFView$Configurator", DoNotGenerateAcw=true)]
        public partial class Configurator : global::Java.Lang.Object {
            /// <summary>
            /// Raw JNI handle of the Java class object for PDFView$Configurator, read from the peer
            /// type held in _members; it is the same value ThresholdClass returns.
            /// </summary>
            internal static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Gives the base peer logic the _members table, which holds the Java class and
            /// resolves the method IDs used by every call in this class; the two attributes hide it
            /// from debugger views and editor completion.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Java class handle that the base Java.Lang.Object logic consults for this peer; it
            /// matches class_ref because both read the same _members peer type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Managed type that _members was built for, reported alongside ThresholdClass so the
            /// base peer logic can compare it with the runtime type of an instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java object reference instead of creating a new Java object. The
            /// transfer value states whether the wrapper takes over the reference
            /// (TransferLocalRef) or leaves it with the caller (DoNotTransfer). Because the
            /// constructor is protected, the methods below obtain instances through GetObject.
            /// </summary>
            protected Configurator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Cache for the delegate Java uses to reach n_AutoSpacing_Z. It starts null and is
            /// filled on first request, and the static field keeps the delegate reachable for as
            /// long as it is held.
            /// </summary>
            static Delegate? cb_autoSpacing_AutoSpacing_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            /// <summary>
            /// Named by the Register attribute on AutoSpacing; the ??= means only the first call
            /// allocates, and every later call returns that same delegate.
            /// </summary>
            static Delegate GetAutoSpacing_ZHandler ()
            {
                return cb_autoSpacing_AutoSpacing_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_AutoSpacing_Z);
            }

            /// <summary>
            /// Entry point for calls from Java into autoSpacing: jnienv is the calling thread's JNI
            /// environment and native__this is the Java object the call was made on. The attribute
            /// keeps the debugger from breaking on exceptions that the catch block below already
            /// reports.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_AutoSpacing_Z (IntPtr jnienv, IntPtr native__this, sbyte native_autoSpacing)
            {
                // If the marshalling scope cannot be opened, nothing else here may run, so
                // IntPtr.Zero is returned, which Java receives as a null Configurator.
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    // Finds or creates the managed peer for native__this; DoNotTransfer is used
                    // because the reference belongs to the JNI caller, not to this wrapper.
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // JNI passes a Java boolean as a byte, and any non-zero byte counts as true: 1
                    // gives true, 0 gives false.
                    bool autoSpacing = native_autoSpacing != 0;
                    // Calling the virtual method means a managed override runs if there is one;
                    // ToLocalJniHandle turns the returned peer into a local reference Java can use
                    // as the return value.
                    var __ret = JNIEnv.ToLocalJniHandle (__this.AutoSpacing (autoSpacing));
                    return __ret;
                } catch (global::System.Exception __e) {
                    // A managed exception must not unwind through Java frames, so it is handed to
                    // the runtime through __r and default, a zero handle, is returned instead.
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    // Closes the scope BeginMarshalMethod opened; because it sits in finally, it
                    // runs after both the normal return and the exception path.
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Ties this method to the Java method autoSpacing with signature (Z), one boolean in
            /// and a PDFView$Configurator out, and names GetAutoSpacing_ZHandler as the source of
            /// the callback delegate.
            /// </summary>
            [global::Android.Runtime.Register ("autoSpacing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetAutoSpacing_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator AutoSpacing (bool autoSpacing)
            {
                // Lookup key of the form name.signature that _members uses to find the Java method
                // ID; it must match the Java method exactly, for example Z for the boolean
                // argument.
                const string __id = "autoSpacing.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                // One-slot argument buffer on the stack, valid only for the duration of this call;
                // using stackalloc into a pointer is why the method is marked unsafe.
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (autoSpacing);
                // Virtual invocation on the Java object behind this; the Java result comes back as
                // a JniObjectReference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the returned local reference as a managed Configurator, and
                // TransferLocalRef hands that local reference over to the wrapping step. Because
                // every option returns a Configurator, a call like
                // AutoSpacing(true).DefaultPage(2) can be chained.
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Delegate cache for the defaultPage callback, filled on first use by
            /// GetDefaultPage_IHandler in the same lazy way as the autoSpacing cache.
            /// </summary>
            static Delegate? cb_defaultPage_DefaultPage_I_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetDefaultPage_IHandler ()
            {
                return cb_defaultPage_DefaultPage_I_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPI_L (n_DefaultPage_I);
            }

            /// <summary>
            /// Java-to-managed entry for defaultPage; a Java int crosses JNI as a plain int, so,
            /// unlike the boolean entries, no conversion step is needed before the virtual call.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_DefaultPage_I (IntPtr jnienv, IntPtr native__this, int defaultPage)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // The page number is passed on exactly as received, so 3 stays 3; no range
                    // check happens here, and negative or large values reach DefaultPage
                    // unchanged.
                    var __ret = JNIEnv.ToLocalJniHandle (__this.DefaultPage (defaultPage));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for defaultPage with signature (I), meaning one Java int argument and
            /// a PDFView$Configurator result.
            /// </summary>
            [global::Android.Runtime.Register ("defaultPage", "(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetDefaultPage_IHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator DefaultPage (int defaultPage)
            {
                const string __id = "defaultPage.(I)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (defaultPage);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the disableLongpress callback; its delegate shape carries only the
            /// environment and object pointers because the Java method takes no parameters.
            /// </summary>
            static Delegate? cb_disableLongpress_DisableLongpress_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetDisableLongpressHandler ()
            {
                return cb_disableLongpress_DisableLongpress_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PP_L (n_DisableLongpress);
            }

            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_DisableLongpress (IntPtr jnienv, IntPtr native__this)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.DisableLongpress ());
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Signature () means no arguments; the result is still a PDFView$Configurator, so the
            /// chain can continue after this call.
            /// </summary>
            [global::Android.Runtime.Register ("disableLongpress", "()Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetDisableLongpressHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator DisableLongpress ()
            {
                const string __id = "disableLongpress.()Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                // null is passed as the argument pointer because there is nothing to marshal,
                // which is why this method has no stackalloc buffer.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the enableAnnotationRendering callback, using the same boolean-in,
            /// object-out delegate shape as autoSpacing.
            /// </summary>
            static Delegate? cb_enableAnnotationRendering_EnableAnnotationRendering_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetEnableAnnotationRendering_ZHandler ()
            {
                return cb_enableAnnotationRendering_EnableAnnotationRendering_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_EnableAnnotationRendering_Z);
            }

            /// <summary>
            /// Same steps as n_AutoSpacing_Z: a byte of 0 becomes false, any other byte becomes
            /// true, and then EnableAnnotationRendering runs on the resolved peer.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, sbyte native_annotationRendering)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    bool annotationRendering = native_annotationRendering != 0;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.EnableAnnotationRendering (annotationRendering));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            [global::Android.Runtime.Register ("enableAnnotationRendering", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAnnotationRendering_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableAnnotationRendering (bool annotationRendering)
            {
                const string __id = "enableAnnotationRendering.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                // The bool is wrapped as a Java boolean, the reverse of the byte-to-bool step in
                // the entry method above.
                __args [0] = new JniArgumentValue (annotationRendering);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the enableAntialiasing callback, filled by the getter below on its first
            /// call.
            /// </summary>
            static Delegate? cb_enableAntialiasing_EnableAntialiasing_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetEnableAntialiasing_ZHandler ()
            {
                return cb_enableAntialiasing_EnableAntialiasing_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_EnableAntialiasing_Z);
            }

            /// <summary>
            /// Java-to-managed entry for enableAntialiasing, following the same begin, resolve,
            /// convert, call, end sequence as the other boolean options.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, sbyte native_antialiasing)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // native_antialiasing of 0 yields false; 1, or any other non-zero byte, yields
                    // true.
                    bool antialiasing = native_antialiasing != 0;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.EnableAntialiasing (antialiasing));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for enableAntialiasing with signature (Z); the handler name must
            /// match the getter above for Java calls to reach n_EnableAntialiasing_Z.
            /// </summary>
            [global::Android.Runtime.Register ("enableAntialiasing", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableAntialiasing_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableAntialiasing (bool antialiasing)
            {
                const string __id = "enableAntialiasing.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (antialiasing);
                // Invokes the Java method through _members with the one-slot argument buffer; the
                // result is wrapped on the next line.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the enableDoubletap callback delegate, created once and then reused.
            /// </summary>
            static Delegate? cb_enableDoubletap_EnableDoubletap_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetEnableDoubletap_ZHandler ()
            {
                return cb_enableDoubletap_EnableDoubletap_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_EnableDoubletap_Z);
            }

            /// <summary>
            /// Entry for Java calls to enableDoubletap; on failure to begin marshalling or on an
            /// exception it returns a zero handle.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_EnableDoubletap_Z (IntPtr jnienv, IntPtr native__this, sbyte native_enableDoubletap)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // Byte-to-bool conversion: 0 means double-tap off, any non-zero value means
                    // on.
                    bool enableDoubletap = native_enableDoubletap != 0;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.EnableDoubletap (enableDoubletap));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for enableDoubletap with signature (Z) returning
            /// PDFView$Configurator.
            /// </summary>
            [global::Android.Runtime.Register ("enableDoubletap", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableDoubletap_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableDoubletap (bool enableDoubletap)
            {
                const string __id = "enableDoubletap.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (enableDoubletap);
                // Calls the Java enableDoubletap and receives the Configurator reference that the
                // next line wraps.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the enableSwipe callback delegate.
            /// </summary>
            static Delegate? cb_enableSwipe_EnableSwipe_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetEnableSwipe_ZHandler ()
            {
                return cb_enableSwipe_EnableSwipe_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_EnableSwipe_Z);
            }

            /// <summary>
            /// Entry for Java calls to enableSwipe, following the same marshalling steps as the
            /// other boolean options.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_EnableSwipe_Z (IntPtr jnienv, IntPtr native__this, sbyte native_enableSwipe)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // As in the other boolean entries, 0 gives false and any other byte gives
                    // true.
                    bool enableSwipe = native_enableSwipe != 0;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.EnableSwipe (enableSwipe));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for enableSwipe with signature (Z).
            /// </summary>
            [global::Android.Runtime.Register ("enableSwipe", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetEnableSwipe_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator EnableSwipe (bool enableSwipe)
            {
                const string __id = "enableSwipe.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (enableSwipe);
                // Java invocation of enableSwipe; the returned local reference is taken over on
                // the next line.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the fitEachPage callback delegate.
            /// </summary>
            static Delegate? cb_fitEachPage_FitEachPage_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetFitEachPage_ZHandler ()
            {
                return cb_fitEachPage_FitEachPage_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_FitEachPage_Z);
            }

            /// <summary>
            /// Entry for Java calls to fitEachPage; the scope opened here is always closed in the
            /// finally block.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_FitEachPage_Z (IntPtr jnienv, IntPtr native__this, sbyte native_fitEachPage)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // A byte of 1 becomes true and 0 becomes false before FitEachPage is called on
                    // the peer.
                    bool fitEachPage = native_fitEachPage != 0;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.FitEachPage (fitEachPage));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for fitEachPage with signature (Z) returning PDFView$Configurator.
            /// </summary>
            [global::Android.Runtime.Register ("fitEachPage", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetFitEachPage_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator FitEachPage (bool fitEachPage)
            {
                const string __id = "fitEachPage.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (fitEachPage);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // Wraps the Java result as a Configurator so that further option calls can follow.
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the linkHandler callback; its delegate shape adds one object pointer for
            /// the handler argument.
            /// </summary>
            static Delegate? cb_linkHandler_LinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler ()
            {
                return cb_linkHandler_LinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPL_L (n_LinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_);
            }

            /// <summary>
            /// Entry for linkHandler: it resolves both the Configurator and the handler from JNI
            /// references and takes over neither one, since both still belong to the Java caller.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_LinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkHandler)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // Wraps the incoming handler reference as an ILinkHandler peer, again with
                    // DoNotTransfer.
                    var linkHandler = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (native_linkHandler, JniHandleOwnership.DoNotTransfer)!;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.LinkHandler (linkHandler));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for linkHandler, taking a
            /// com/github/evdalix/pdfviewer/link/LinkHandler object and returning
            /// PDFView$Configurator.
            /// </summary>
            [global::Android.Runtime.Register ("linkHandler", "(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator LinkHandler (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler linkHandler)
            {
                // The try/finally is here so that GC.KeepAlive runs only after the Java call has
                // returned.
                try {
                    const string __id = "linkHandler.(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                    var __args = stackalloc JniArgumentValue [1];
                    // A null handler is sent as a zero handle, which is Java null; otherwise the
                    // handler's Java handle is passed, so a non-null ILinkHandler must be a
                    // Java.Lang.Object, or the cast throws InvalidCastException.
                    __args [0] = new JniArgumentValue ((linkHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkHandler).Handle);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                    // Keeps linkHandler reachable until the Java call has finished, so its peer
                    // cannot be collected while Java is using the raw handle taken above.
                    GC.KeepAlive (linkHandler);
                }
            }

            /// <summary>
            /// Cache for the load callback; the _V delegate shape matches a method that returns
            /// nothing.
            /// </summary>
            static Delegate? cb_load_Load_V;
            static Delegate GetLoadHandler ()
            {
                return cb_load_Load_V ??= new _JniMarshal_PP_V (n_Load);
            }

            /// <summary>
            /// Entry for Java calls to load; because no value goes back to Java, both the early
            /// exit and the exception path simply return.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static void n_Load (IntPtr jnienv, IntPtr native__this)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // Runs the virtual Load, so a managed override executes when Java calls load.
                    __this.Load ();
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for load with signature ()V, no arguments and a void result, so it
            /// ends a chain of option calls instead of continuing it.
            /// </summary>
            [global::Android.Runtime.Register ("load", "()V", "GetLoadHandler")]
            public virtual unsafe void Load ()
            {
                const string __id = "load.()V";
                // Void invocation: unlike the option methods, there is no returned reference to
                // wrap or take over.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            }

            /// <summary>
            /// Cache for the nightMode callback delegate.
            /// </summary>
            static Delegate? cb_nightMode_NightMode_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate GetNightMode_ZHandler ()
            {
                return cb_nightMode_NightMode_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPB_L (n_NightMode_Z);
            }

            /// <summary>
            /// Entry for Java calls to nightMode, using the same marshalling steps and error
            /// handling as the other boolean entries.
            /// </summary>
            [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
            static IntPtr n_NightMode_Z (IntPtr jnienv, IntPtr native__this, sbyte native_nightMode)
            {
                if (!Java.Interop.JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __r)) {
                    return default;
                }
                try {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    // Night mode is on for any non-zero byte and off for 0.
                    bool nightMode = native_nightMode != 0;
                    var __ret = JNIEnv.ToLocalJniHandle (__this.NightMode (nightMode));
                    return __ret;
                } catch (global::System.Exception __e) {
                    __r.OnUserUnhandledException (ref __envp, __e);
                    return default;
                }
                finally {
                    Java.Interop.JniEnvironment.EndMarshalMethod (ref __envp);
                }
            }

            /// <summary>
            /// Register entry for nightMode with signature (Z) returning PDFView$Configurator.
            /// </summary>
            [global::Android.Runtime.Register ("nightMode", "(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;", "GetNightMode_ZHandler")]
            public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator NightMode (bool nightMode)
            {
                const string __id = "nightMode.(Z)Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (nightMode);
                // Calls the Java nightMode; the Configurator it returns is wrapped on the next
                // line.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView.Configurator> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }

            /// <summary>
            /// Cache for the onDraw callback; the getter below fills it with a one-object-argument
            /// delegate, the same shape linkHandler uses.
            /// </summary>
            static Delegate? cb_onDraw_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            /// <summary>
            /// As with the other getters, the first call allocates the delegate and later calls
            /// return the cached one.
            /// </summary>
            static Delegate GetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
            {
                return cb_onDraw_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ ??= new _JniMarshal_PPL_L (n_OnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
            }

            static Delegate? cb_onDrawAll_OnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onError_OnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onLoad_OnLoad_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onLongPress_OnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onPageChange_OnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onPageError_OnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onPageScroll_OnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onRender_OnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_onTap_OnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_pageFitPolicy_PageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_pageFling_PageFling_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_pageSnap_PageSnap_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_pages_Pages_arrayI_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_password_Password_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_scrollHandle_ScrollHandle_Lcom_github_evdalix_pdfviewer_scroll_ScrollHandle__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_spacing_Spacing_I_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
            static Delegate? cb_swipeHorizontal_SwipeHorizontal_Z_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
        }
    }
}
