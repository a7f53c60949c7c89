/*
 * Exposes the Java class com/github/evdalix/pdfviewer/listener/Callbacks to C# and lets C#
 * subclasses override its methods. Calls from C# go through the shared _members table, which finds
 * each Java method by a "name.signature" id and invokes it with arguments packed into a stack
 * array of JniArgumentValue. Calls from Java into an overriding C# subclass arrive at the static
 * n_* methods, whose delegates are built on first use by the Get*Handler methods named in each
 * Register attribute. Listener slots are set through the Set* methods or the OnDraw, OnDrawAll and
 * OnError properties. The C# events at the end drive those same slots by installing an implementor
 * object whose Handler collects the subscribed delegates.
 */
using System;

using Android.Runtime;
using Android.Views;
using Com.Github.Evdalix.Pdfviewer;
using Com.Github.Evdalix.Pdfviewer.Link;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Com.Github.Evdalix.Pdfviewer.Model;
using Com.Shockwave.Pdfium;
using Java.Interop;
using Java.Lang;
using IDisposable = System.IDisposable;

namespace Com.Github.Evdalix.Pdfviewer.Listener
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']"
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/listener/Callbacks", DoNotGenerateAcw=true)]
    public class Callbacks : global::Java.Lang.Object {

        /// <summary>
        /// Raw JNI handle of the Java class, read from the peer type that _members resolves;
        /// internal, so other code in this assembly can reach it but callers outside it cannot.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object the lookup table for this class, so base-class machinery
        /// resolves members against the same Java class as every method below.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle for this level of the type hierarchy, taken from _members so it always
        /// agrees with class_ref and JniPeerMembers.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass; _members was built with typeof(Callbacks), so
        /// for an instance of a C# subclass this still reports Callbacks rather than the subclass's
        /// own type.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one; transfer states whether
        /// this wrapper takes over the given JNI reference or leaves it with the caller.
        /// </summary>
        protected Callbacks (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Shared lookup table for the Java class
        /// "com/github/evdalix/pdfviewer/listener/Callbacks". Every property, method and connector
        /// below resolves its Java method through it by the "name.signature" string in its __id.
        /// Each __id must match the Java declaration exactly, or the lookup fails when the member
        /// is first called.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/github/evdalix/pdfviewer/listener/Callbacks", typeof (Callbacks));

        /// <summary>
        /// Creates a new Java Callbacks object through its no-argument constructor "()V"; the base
        /// call passes IntPtr.Zero with DoNotTransfer, so no Java peer is bound yet when the body
        /// starts.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe Callbacks () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle here means a Java object is already bound to this instance, so the
            // creation steps below are skipped instead of making a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // StartCreateInstance receives GetType() rather than typeof(Callbacks), so when
                // this constructor runs for a C# subclass the Java object is created for that
                // subclass's Java type and not for the plain Callbacks class.
                var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                    // The handle is stored before FinishCreateInstance runs the Java constructor,
                    // so the Java object is already tied to this C# instance during construction;
                    // TransferLocalRef makes this wrapper responsible for the local reference
                    // returned by the start step.
                    SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Completes construction by running the "()V" constructor on the object allocated
                // above, using the same signature string as the start step.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached connector delegate for getOnDraw; null until GetGetOnDrawHandler first runs, then
        /// reused for every later request.
        /// </summary>
        static Delegate cb_getOnDraw;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on the OnDraw getter, which is how a C# subclass's Java
        /// type gets its getOnDraw bound to n_GetOnDraw. JNINativeWrapper.CreateDelegate wraps
        /// n_GetOnDraw so exceptions thrown in managed code are handled at the JNI boundary rather
        /// than unwinding into Java frames.
        /// </summary>
        static Delegate GetGetOnDrawHandler ()
        {
            if (cb_getOnDraw == null)
                cb_getOnDraw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnDraw);
            return cb_getOnDraw;
        }

        /// <summary>
        /// Runs when Java calls getOnDraw on an object whose C# type overrides OnDraw. The
        /// Callbacks peer is looked up with DoNotTransfer because the incoming reference belongs to
        /// the JNI call, and the listener goes back as a fresh local reference that Java can
        /// release itself.
        /// </summary>
        static IntPtr n_GetOnDraw (IntPtr jnienv, IntPtr native__this)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnDraw);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached connector for setOnDraw, built once on demand like cb_getOnDraw.
        /// </summary>
        static Delegate cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the setOnDraw connector; Action&lt;IntPtr, IntPtr, IntPtr&gt; matches the JNI
        /// environment, the receiver and the single listener argument, with no result for the V in
        /// the descriptor.
        /// </summary>
        static Delegate GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
        {
            if (cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
                cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
            return cb_setOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
        }

        /// <summary>
        /// Converts both incoming handles to C# objects without taking ownership of either, then
        /// assigns through the virtual OnDraw setter so that a subclass override sees the new
        /// listener.
        /// </summary>
        static void n_SetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener onDrawListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawListener, JniHandleOwnership.DoNotTransfer);
            __this.OnDraw = onDrawListener;
        }
#pragma warning restore 0169

        /// <summary>
        /// Listener slot held on the Java object and read or written through getOnDraw and
        /// setOnDraw; no C# field stores it, so every get and every set is a JNI call.
        /// </summary>
        public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener OnDraw {
            // The third Register argument must name an existing static method of this class; here
            // it points at GetGetOnDrawHandler, which supplies the connector for getOnDraw.
            [global::Android.Runtime.Register ("getOnDraw", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawHandler")]
            get {
                // The id joins the Java method name and its JNI descriptor with a dot;
                // "()L...OnDrawListener;" reads as no arguments and an object result of that
                // interface type.
                const string __id = "getOnDraw.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;";
                try {
                    // Calls getOnDraw on the Java object and gets back a JniObjectReference
                    // holding a local reference to the result.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef hands that local reference to GetObject, which becomes
                    // responsible for releasing it while producing the C# listener wrapper.
                    return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [global::Android.Runtime.Register ("setOnDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDraw_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
            set {
                // "(L...OnDrawListener;)V" reads as one object argument and a void result, so
                // exactly one JniArgumentValue is packed below.
                const string __id = "setOnDraw.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V";
                try {
                    // The argument block lives on the stack only for this call, which is why these
                    // members are marked unsafe; its length must equal the descriptor's parameter
                    // count.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null listener is sent as IntPtr.Zero, which JNI treats as a null
                    // reference; a non-null value is cast to Java.Lang.Object, so a listener
                    // implementation must derive from it or the cast throws InvalidCastException.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the C# wrapper reachable until the Java call has returned, so a
                    // collection in the middle of the call cannot release the handle just passed
                    // to Java.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector cache for getOnDrawAll, kept apart from cb_getOnDraw because each Java method
        /// is bound to its own n_* entry point.
        /// </summary>
        static Delegate cb_getOnDrawAll;
#pragma warning disable 0169
        /// <summary>
        /// Same build-once pattern as GetGetOnDrawHandler, but wrapping n_GetOnDrawAll.
        /// </summary>
        static Delegate GetGetOnDrawAllHandler ()
        {
            if (cb_getOnDrawAll == null)
                cb_getOnDrawAll = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnDrawAll);
            return cb_getOnDrawAll;
        }

        /// <summary>
        /// Java-to-C# path for getOnDrawAll: finds the peer without owning the reference and
        /// returns the virtual OnDrawAll value as a new local reference.
        /// </summary>
        static IntPtr n_GetOnDrawAll (IntPtr jnienv, IntPtr native__this)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnDrawAll);
        }
#pragma warning restore 0169

        /// <summary>
        /// Connector cache for setOnDrawAll, whose descriptor takes the same OnDrawListener type as
        /// setOnDraw.
        /// </summary>
        static Delegate cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
#pragma warning disable 0169
        static Delegate GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler ()
        {
            if (cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ == null)
                cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_);
            return cb_setOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_;
        }

        /// <summary>
        /// The incoming handle is still an OnDrawListener; the wrapped value goes through the
        /// virtual OnDrawAll setter, not OnDraw, so a subclass can treat the two slots differently.
        /// </summary>
        static void n_SetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDrawAllListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener onDrawAllListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (native_onDrawAllListener, JniHandleOwnership.DoNotTransfer);
            __this.OnDrawAll = onDrawAllListener;
        }
#pragma warning restore 0169

        /// <summary>
        /// Second listener slot of the same IOnDrawListener type as OnDraw, reached through
        /// getOnDrawAll and setOnDrawAll; the two are separate Java methods, so one listener object
        /// may be assigned to both.
        /// </summary>
        public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener OnDrawAll {
            [global::Android.Runtime.Register ("getOnDrawAll", "()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;", "GetGetOnDrawAllHandler")]
            get {
                // Differs from the OnDraw getter's id only in the method name; the descriptor is
                // identical.
                const string __id = "getOnDrawAll.()Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;";
                try {
                    // Object-returning call; the result comes back as a local reference that the
                    // next line takes over.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [global::Android.Runtime.Register ("setOnDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V", "GetSetOnDrawAll_Lcom_github_evdalix_pdfviewer_listener_OnDrawListener_Handler")]
            set {
                // Same descriptor as setOnDraw apart from the name, so the packing below is
                // identical.
                const string __id = "setOnDrawAll.(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Same null and cast rules as the OnDraw setter: null becomes IntPtr.Zero,
                    // anything else must be a Java.Lang.Object.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Holds the listener wrapper alive until setOnDrawAll has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector cache for getOnError, filled on first request.
        /// </summary>
        static Delegate cb_getOnError;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getOnError connector once; Func&lt;IntPtr, IntPtr, IntPtr&gt; returns the
        /// listener handle to Java.
        /// </summary>
        static Delegate GetGetOnErrorHandler ()
        {
            if (cb_getOnError == null)
                cb_getOnError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnError);
            return cb_getOnError;
        }

        /// <summary>
        /// Returns the virtual OnError value to Java as a new local reference; native__this is
        /// resolved without ownership.
        /// </summary>
        static IntPtr n_GetOnError (IntPtr jnienv, IntPtr native__this)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OnError);
        }
#pragma warning restore 0169

        /// <summary>
        /// Connector cache for setOnError.
        /// </summary>
        static Delegate cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
#pragma warning disable 0169
        static Delegate GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler ()
        {
            if (cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ == null)
                cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_);
            return cb_setOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_;
        }

        /// <summary>
        /// Wraps the incoming OnErrorListener handle and assigns it through OnError, so an override
        /// in a subclass intercepts the value.
        /// </summary>
        static void n_SetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onErrorListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener onErrorListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (native_onErrorListener, JniHandleOwnership.DoNotTransfer);
            __this.OnError = onErrorListener;
        }
#pragma warning restore 0169

        /// <summary>
        /// Error listener slot held on the Java object; unlike the page, tap, long-press and render
        /// listeners, which only have Set* methods in this class, it can also be read back.
        /// </summary>
        public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener OnError {
            [global::Android.Runtime.Register ("getOnError", "()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;", "GetGetOnErrorHandler")]
            get {
                // "()L...OnErrorListener;" means no arguments and an OnErrorListener result.
                const string __id = "getOnError.()Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // Takes over the returned local reference and yields the C# IOnErrorListener
                    // wrapper for it.
                    return global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [global::Android.Runtime.Register ("setOnError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V", "GetSetOnError_Lcom_github_evdalix_pdfviewer_listener_OnErrorListener_Handler")]
            set {
                // One OnErrorListener argument and a void result.
                const string __id = "setOnError.(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null listener is passed as a null reference; a non-null one must derive
                    // from Java.Lang.Object for the cast to succeed.
                    __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // Keeps the listener wrapper alive until setOnError has returned.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Connector cache for callLinkHandler, the first of the Call* methods; their n_* entry
        /// points let Java reach an override in a C# subclass.
        /// </summary>
        static Delegate cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the Action&lt;IntPtr, IntPtr, IntPtr&gt; connector: JNI environment, receiver and
        /// the LinkTapEvent handle.
        /// </summary>
        static Delegate GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler ()
        {
            if (cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ == null)
                cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);
            return cb_callLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;
        }

        /// <summary>
        /// Wraps the LinkTapEvent handle without taking ownership and calls the virtual
        /// CallLinkHandler, so an override in a subclass runs.
        /// </summary>
        static void n_CallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent e = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_e, JniHandleOwnership.DoNotTransfer);
            __this.CallLinkHandler (e);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callLinkHandler' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.model.LinkTapEvent']]"
        [global::Android.Runtime.Register ("callLinkHandler", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", "GetCallLinkHandler_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler")]
        public virtual unsafe void CallLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent e)
        {
            // Descriptor takes one LinkTapEvent object and returns void.
            const string __id = "callLinkHandler.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Casting to object makes the null test a plain reference comparison that ignores
                // any == operator LinkTapEvent may define; a null event is passed to Java as a
                // null reference.
                __args [0] = new JniArgumentValue ((object) e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                // Dispatches callLinkHandler on the Java object with the packed event.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the event wrapper alive until the Java call completes.
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Connector cache for callOnLoadComplete.
        /// </summary>
        static Delegate cb_callOnLoadComplete_I;
#pragma warning disable 0169
        /// <summary>
        /// Action&lt;IntPtr, IntPtr, int&gt;: the page count arrives as a plain int, so there is no
        /// handle to resolve for it.
        /// </summary>
        static Delegate GetCallOnLoadComplete_IHandler ()
        {
            if (cb_callOnLoadComplete_I == null)
                cb_callOnLoadComplete_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CallOnLoadComplete_I);
            return cb_callOnLoadComplete_I;
        }

        /// <summary>
        /// Only the receiver needs converting; pagesCount is passed to the virtual
        /// CallOnLoadComplete exactly as received.
        /// </summary>
        static void n_CallOnLoadComplete_I (IntPtr jnienv, IntPtr native__this, int pagesCount)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CallOnLoadComplete (pagesCount);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnLoadComplete' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("callOnLoadComplete", "(I)V", "GetCallOnLoadComplete_IHandler")]
        public virtual unsafe void CallOnLoadComplete (int pagesCount)
        {
            // "(I)V" is one Java int and no result.
            const string __id = "callOnLoadComplete.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The int goes straight into the JniArgumentValue; with no object argument there
                // is nothing to keep alive, so the finally block has no work.
                __args [0] = new JniArgumentValue (pagesCount);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Connector cache for callOnLongPress.
        /// </summary>
        static Delegate cb_callOnLongPress_Landroid_view_MotionEvent_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the connector whose third IntPtr carries the MotionEvent handle.
        /// </summary>
        static Delegate GetCallOnLongPress_Landroid_view_MotionEvent_Handler ()
        {
            if (cb_callOnLongPress_Landroid_view_MotionEvent_ == null)
                cb_callOnLongPress_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CallOnLongPress_Landroid_view_MotionEvent_);
            return cb_callOnLongPress_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// The MotionEvent handle is wrapped as Android.Views.MotionEvent without ownership, since
        /// the reference stays with the JNI caller.
        /// </summary>
        static void n_CallOnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
            __this.CallOnLongPress (e);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnLongPress' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
        [global::Android.Runtime.Register ("callOnLongPress", "(Landroid/view/MotionEvent;)V", "GetCallOnLongPress_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe void CallOnLongPress (global::Android.Views.MotionEvent e)
        {
            // The descriptor names the platform class android/view/MotionEvent, and the call
            // returns nothing.
            const string __id = "callOnLongPress.(Landroid/view/MotionEvent;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null event goes to Java as a null reference; otherwise the event's own handle
                // is passed.
                __args [0] = new JniArgumentValue ((object) e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the MotionEvent wrapper alive through the Java call.
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Connector cache for callOnPageChange.
        /// </summary>
        static Delegate cb_callOnPageChange_II;
#pragma warning disable 0169
        static Delegate GetCallOnPageChange_IIHandler ()
        {
            // Action<IntPtr, IntPtr, int, int> mirrors the (II)V descriptor: two ints after the
            // environment and the receiver.
            if (cb_callOnPageChange_II == null)
                cb_callOnPageChange_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_CallOnPageChange_II);
            return cb_callOnPageChange_II;
        }

        /// <summary>
        /// page and pagesCount are forwarded to the virtual CallOnPageChange in the order Java
        /// supplied them.
        /// </summary>
        static void n_CallOnPageChange_II (IntPtr jnienv, IntPtr native__this, int page, int pagesCount)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CallOnPageChange (page, pagesCount);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnPageChange' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register ("callOnPageChange", "(II)V", "GetCallOnPageChange_IIHandler")]
        public virtual unsafe void CallOnPageChange (int page, int pagesCount)
        {
            // Arguments are matched to (II) by position: for CallOnPageChange(3, 10) slot 0 holds
            // 3 and slot 1 holds 10, which Java reads as page 3 and pagesCount 10.
            const string __id = "callOnPageChange.(II)V";
            try {
                // Two slots, one per int in the descriptor; swapping the two assignments below
                // would silently swap the values Java sees.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (page);
                __args [1] = new JniArgumentValue (pagesCount);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Connector cache for callOnPageError, one of the two Call* methods that return a value.
        /// </summary>
        static Delegate cb_callOnPageError_ILjava_lang_Throwable_;
#pragma warning disable 0169
        static Delegate GetCallOnPageError_ILjava_lang_Throwable_Handler ()
        {
            // Func<IntPtr, IntPtr, int, IntPtr, bool>: an int, a Throwable handle and a boolean
            // result, matching the Z at the end of the descriptor.
            if (cb_callOnPageError_ILjava_lang_Throwable_ == null)
                cb_callOnPageError_ILjava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, bool>) n_CallOnPageError_ILjava_lang_Throwable_);
            return cb_callOnPageError_ILjava_lang_Throwable_;
        }

        /// <summary>
        /// Wraps the Throwable without ownership, calls the virtual CallOnPageError and hands its
        /// bool back to Java unchanged.
        /// </summary>
        static bool n_CallOnPageError_ILjava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int page, IntPtr native_error)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Throwable error = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_error, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.CallOnPageError (page, error);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnPageError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
        [global::Android.Runtime.Register ("callOnPageError", "(ILjava/lang/Throwable;)Z", "GetCallOnPageError_ILjava_lang_Throwable_Handler")]
        public virtual unsafe bool CallOnPageError (int page, global::Java.Lang.Throwable error)
        {
            // "(ILjava/lang/Throwable;)Z" reads as an int, then a Throwable, returning a Java
            // boolean.
            const string __id = "callOnPageError.(ILjava/lang/Throwable;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (page);
                // Slot 1 carries the Throwable: null is sent as a null reference, otherwise the
                // error's handle.
                __args [1] = new JniArgumentValue ((object) error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
                // InvokeVirtualBooleanMethod reads the Java boolean result; because the return
                // happens inside try, the finally still keeps error alive until the call is over.
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                // Keeps the Throwable wrapper reachable until the boolean has been read.
                GC.KeepAlive (error);
            }
        }

        /// <summary>
        /// Connector cache for callOnPageScroll.
        /// </summary>
        static Delegate cb_callOnPageScroll_IF;
#pragma warning disable 0169
        static Delegate GetCallOnPageScroll_IFHandler ()
        {
            // Action<IntPtr, IntPtr, int, float> matches (IF)V: an int, then a float.
            if (cb_callOnPageScroll_IF == null)
                cb_callOnPageScroll_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_CallOnPageScroll_IF);
            return cb_callOnPageScroll_IF;
        }

        /// <summary>
        /// currentPage and offset are passed to the virtual CallOnPageScroll without conversion.
        /// </summary>
        static void n_CallOnPageScroll_IF (IntPtr jnienv, IntPtr native__this, int currentPage, float offset)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CallOnPageScroll (currentPage, offset);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnPageScroll' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register ("callOnPageScroll", "(IF)V", "GetCallOnPageScroll_IFHandler")]
        public virtual unsafe void CallOnPageScroll (int currentPage, float offset)
        {
            // "(IF)V" is an int then a float with no result; a JNI F is a 32-bit float, the same
            // size as C# float.
            const string __id = "callOnPageScroll.(IF)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (currentPage);
                // The float overload of JniArgumentValue stores offset as a JNI float, so a value
                // such as 0.5f reaches Java as 0.5.
                __args [1] = new JniArgumentValue (offset);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Connector cache for callOnRender.
        /// </summary>
        static Delegate cb_callOnRender_I;
#pragma warning disable 0169
        static Delegate GetCallOnRender_IHandler ()
        {
            // Same Action<IntPtr, IntPtr, int> shape as the load-complete connector.
            if (cb_callOnRender_I == null)
                cb_callOnRender_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CallOnRender_I);
            return cb_callOnRender_I;
        }

        /// <summary>
        /// Forwards the single int to the virtual CallOnRender after resolving the receiver.
        /// </summary>
        static void n_CallOnRender_I (IntPtr jnienv, IntPtr native__this, int pagesCount)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CallOnRender (pagesCount);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnRender' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("callOnRender", "(I)V", "GetCallOnRender_IHandler")]
        public virtual unsafe void CallOnRender (int pagesCount)
        {
            // Same "(I)V" descriptor as callOnLoadComplete; only the method name in the id tells
            // the two calls apart.
            const string __id = "callOnRender.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (pagesCount);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Connector cache for callOnTap, the other Call* method with a result.
        /// </summary>
        static Delegate cb_callOnTap_Landroid_view_MotionEvent_;
#pragma warning disable 0169
        static Delegate GetCallOnTap_Landroid_view_MotionEvent_Handler ()
        {
            // Func<IntPtr, IntPtr, IntPtr, bool>: the MotionEvent handle in, a boolean out for the
            // Z in the descriptor.
            if (cb_callOnTap_Landroid_view_MotionEvent_ == null)
                cb_callOnTap_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CallOnTap_Landroid_view_MotionEvent_);
            return cb_callOnTap_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// Wraps the event without ownership, calls the virtual CallOnTap and returns its result to
        /// Java.
        /// </summary>
        static bool n_CallOnTap_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.MotionEvent e = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_e, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.CallOnTap (e);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='callOnTap' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
        [global::Android.Runtime.Register ("callOnTap", "(Landroid/view/MotionEvent;)Z", "GetCallOnTap_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool CallOnTap (global::Android.Views.MotionEvent e)
        {
            // One MotionEvent argument and a Java boolean result.
            const string __id = "callOnTap.(Landroid/view/MotionEvent;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null event is passed as a null reference; otherwise its handle.
                __args [0] = new JniArgumentValue ((object) e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
                // Returns Java's boolean unchanged; what true or false means is decided by the
                // Java callOnTap.
                bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
                return __rm;
            } finally {
                GC.KeepAlive (e);
            }
        }

        /// <summary>
        /// Connector cache for setLinkHandler.
        /// </summary>
        static Delegate cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
#pragma warning disable 0169
        static Delegate GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler ()
        {
            if (cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ == null)
                cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_);
            return cb_setLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_;
        }

        /// <summary>
        /// The LinkHandler handle is wrapped as ILinkHandler and passed to the virtual
        /// SetLinkHandler; the result of GetObject is used here without the extra cast the listener
        /// setters apply.
        /// </summary>
        static void n_SetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_linkHandler)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler linkHandler = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (native_linkHandler, JniHandleOwnership.DoNotTransfer);
            __this.SetLinkHandler (linkHandler);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setLinkHandler' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.link.LinkHandler']]"
        [global::Android.Runtime.Register ("setLinkHandler", "(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V", "GetSetLinkHandler_Lcom_github_evdalix_pdfviewer_link_LinkHandler_Handler")]
        public virtual unsafe void SetLinkHandler (global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler linkHandler)
        {
            // The argument type lives in the .../link/ package, not .../listener/ like the other
            // setters.
            const string __id = "setLinkHandler.(Lcom/github/evdalix/pdfviewer/link/LinkHandler;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null is sent as a null reference; a non-null handler must derive from
                // Java.Lang.Object for the cast to succeed.
                __args [0] = new JniArgumentValue (linkHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) linkHandler).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the handler wrapper alive until setLinkHandler has returned.
                GC.KeepAlive (linkHandler);
            }
        }

        /// <summary>
        /// Connector cache for setOnLoadComplete.
        /// </summary>
        static Delegate cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
#pragma warning disable 0169
        static Delegate GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler ()
        {
            if (cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ == null)
                cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_);
            return cb_setOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_;
        }

        /// <summary>
        /// Routes a Java-side setOnLoadComplete call through the virtual SetOnLoadComplete so a
        /// subclass override sees it.
        /// </summary>
        static void n_SetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLoadCompleteListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener onLoadCompleteListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (native_onLoadCompleteListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnLoadComplete (onLoadCompleteListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnLoadComplete' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLoadCompleteListener']]"
        [global::Android.Runtime.Register ("setOnLoadComplete", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V", "GetSetOnLoadComplete_Lcom_github_evdalix_pdfviewer_listener_OnLoadCompleteListener_Handler")]
        public virtual unsafe void SetOnLoadComplete (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener onLoadCompleteListener)
        {
            // Called directly or by the LoadComplete event, which passes its implementor here on
            // the first add and null once the last handler is removed.
            const string __id = "setOnLoadComplete.(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null clears by passing a null reference; a non-null listener must be a
                // Java.Lang.Object.
                __args [0] = new JniArgumentValue (onLoadCompleteListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onLoadCompleteListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper alive until the Java call returns.
                GC.KeepAlive (onLoadCompleteListener);
            }
        }

        /// <summary>
        /// Connector cache for setOnLongPress.
        /// </summary>
        static Delegate cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
#pragma warning disable 0169
        static Delegate GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler ()
        {
            if (cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ == null)
                cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_);
            return cb_setOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_;
        }

        /// <summary>
        /// Wraps the OnLongPressListener handle without ownership and forwards it to the virtual
        /// SetOnLongPress.
        /// </summary>
        static void n_SetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onLongPressListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener onLongPressListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (native_onLongPressListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnLongPress (onLongPressListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnLongPress' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnLongPressListener']]"
        [global::Android.Runtime.Register ("setOnLongPress", "(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V", "GetSetOnLongPress_Lcom_github_evdalix_pdfviewer_listener_OnLongPressListener_Handler")]
        public virtual unsafe void SetOnLongPress (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener onLongPressListener)
        {
            // Also the setter used by the LongPress event to install or clear its implementor.
            const string __id = "setOnLongPress.(Lcom/github/evdalix/pdfviewer/listener/OnLongPressListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same null and Java.Lang.Object cast rules as the other listener setters.
                __args [0] = new JniArgumentValue (onLongPressListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onLongPressListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper reachable through the call.
                GC.KeepAlive (onLongPressListener);
            }
        }

        /// <summary>
        /// Connector cache for setOnPageChange.
        /// </summary>
        static Delegate cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
#pragma warning disable 0169
        static Delegate GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler ()
        {
            if (cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ == null)
                cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_);
            return cb_setOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_;
        }

        /// <summary>
        /// Wraps the OnPageChangeListener handle without ownership and calls the virtual
        /// SetOnPageChange.
        /// </summary>
        static void n_SetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageChangeListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener onPageChangeListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener> (native_onPageChangeListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnPageChange (onPageChangeListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnPageChange' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageChangeListener']]"
        [global::Android.Runtime.Register ("setOnPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V", "GetSetOnPageChange_Lcom_github_evdalix_pdfviewer_listener_OnPageChangeListener_Handler")]
        public virtual unsafe void SetOnPageChange (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener onPageChangeListener)
        {
            // The PageChange event installs its implementor here and later passes null once no
            // handlers remain.
            const string __id = "setOnPageChange.(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null becomes a null reference; otherwise the listener's handle after a cast to
                // Java.Lang.Object.
                __args [0] = new JniArgumentValue (onPageChangeListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onPageChangeListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the listener wrapper alive until setOnPageChange has returned.
                GC.KeepAlive (onPageChangeListener);
            }
        }

        /// <summary>
        /// Connector cache for setOnPageError.
        /// </summary>
        static Delegate cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
#pragma warning disable 0169
        static Delegate GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler ()
        {
            if (cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ == null)
                cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_);
            return cb_setOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_;
        }

        /// <summary>
        /// Wraps the OnPageErrorListener handle without ownership and forwards it to the virtual
        /// SetOnPageError.
        /// </summary>
        static void n_SetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageErrorListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener onPageErrorListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener> (native_onPageErrorListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnPageError (onPageErrorListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnPageError' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageErrorListener']]"
        [global::Android.Runtime.Register ("setOnPageError", "(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V", "GetSetOnPageError_Lcom_github_evdalix_pdfviewer_listener_OnPageErrorListener_Handler")]
        public virtual unsafe void SetOnPageError (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener onPageErrorListener)
        {
            // Setter behind the PageError event's install and clear steps.
            const string __id = "setOnPageError.(Lcom/github/evdalix/pdfviewer/listener/OnPageErrorListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same argument packing as the other listener setters.
                __args [0] = new JniArgumentValue (onPageErrorListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onPageErrorListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper alive through the call.
                GC.KeepAlive (onPageErrorListener);
            }
        }

        /// <summary>
        /// Connector cache for setOnPageScroll.
        /// </summary>
        static Delegate cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
#pragma warning disable 0169
        static Delegate GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler ()
        {
            if (cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ == null)
                cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_);
            return cb_setOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_;
        }

        /// <summary>
        /// Wraps the OnPageScrollListener handle and forwards it to the virtual SetOnPageScroll.
        /// </summary>
        static void n_SetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onPageScrollListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener onPageScrollListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener> (native_onPageScrollListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnPageScroll (onPageScrollListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnPageScroll' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnPageScrollListener']]"
        [global::Android.Runtime.Register ("setOnPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V", "GetSetOnPageScroll_Lcom_github_evdalix_pdfviewer_listener_OnPageScrollListener_Handler")]
        public virtual unsafe void SetOnPageScroll (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener onPageScrollListener)
        {
            // Used by the PageScroll event to install or clear its implementor.
            const string __id = "setOnPageScroll.(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null is sent as a null reference; a non-null listener is cast to
                // Java.Lang.Object for its handle.
                __args [0] = new JniArgumentValue (onPageScrollListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onPageScrollListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper reachable until the Java call returns.
                GC.KeepAlive (onPageScrollListener);
            }
        }

        /// <summary>
        /// Connector cache for setOnRender.
        /// </summary>
        static Delegate cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
#pragma warning disable 0169
        static Delegate GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler ()
        {
            if (cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ == null)
                cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_);
            return cb_setOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_;
        }

        /// <summary>
        /// Wraps the OnRenderListener handle without ownership and calls the virtual SetOnRender.
        /// </summary>
        static void n_SetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onRenderListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener onRenderListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener> (native_onRenderListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnRender (onRenderListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnRender' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnRenderListener']]"
        [global::Android.Runtime.Register ("setOnRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V", "GetSetOnRender_Lcom_github_evdalix_pdfviewer_listener_OnRenderListener_Handler")]
        public virtual unsafe void SetOnRender (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener onRenderListener)
        {
            // Setter behind the Render event; the event passes its implementor on first add and
            // null after the last removal.
            const string __id = "setOnRender.(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same null and cast rules as the other listener setters.
                __args [0] = new JniArgumentValue (onRenderListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onRenderListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the listener wrapper alive through setOnRender.
                GC.KeepAlive (onRenderListener);
            }
        }

        /// <summary>
        /// Connector cache for setOnTap, the last of the listener setters.
        /// </summary>
        static Delegate cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
#pragma warning disable 0169
        static Delegate GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler ()
        {
            if (cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ == null)
                cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_);
            return cb_setOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_;
        }

        /// <summary>
        /// Wraps the OnTapListener handle and forwards it to the virtual SetOnTap.
        /// </summary>
        static void n_SetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onTapListener)
        {
            Callbacks __this = global::Java.Lang.Object.GetObject<Callbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener onTapListener = (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener)global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener> (native_onTapListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnTap (onTapListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/class[@name='Callbacks']/method[@name='setOnTap' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.listener.OnTapListener']]"
        [global::Android.Runtime.Register ("setOnTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V", "GetSetOnTap_Lcom_github_evdalix_pdfviewer_listener_OnTapListener_Handler")]
        public virtual unsafe void SetOnTap (global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener onTapListener)
        {
            // Used by the Tap event to install or clear its implementor.
            const string __id = "setOnTap.(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null becomes a null reference; otherwise the listener's handle.
                __args [0] = new JniArgumentValue (onTapListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onTapListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the listener wrapper alive until setOnTap has returned.
                GC.KeepAlive (onTapListener);
            }
        }

#region Event LoadCompleteEvent

        /// <summary>
        /// Adding goes through EventHelper.AddEventHandler: if weak_implementor_SetOnLoadComplete
        /// holds no live implementor, one is made by __CreateIOnLoadCompleteListenerImplementor and
        /// installed with SetOnLoadComplete, then the handler is added to that implementor's
        /// Handler. Only the first add, or one after the implementor is gone, makes the Java call;
        /// later adds just extend the C# delegate.
        /// </summary>
        public event EventHandler<LoadCompleteEventArgs> LoadComplete {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor> (
                        ref weak_implementor_SetOnLoadComplete,
                        __CreateIOnLoadCompleteListenerImplementor,
                        SetOnLoadComplete,
                        __h => __h.Handler += value);
            }
            // Removing detaches the handler from the implementor; once __IsEmpty reports no
            // handlers left, the Java slot is cleared with SetOnLoadComplete(null) and the weak
            // reference is dropped, so a later add starts over with a new implementor.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor> (
                        ref weak_implementor_SetOnLoadComplete,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor.__IsEmpty,
                        __v => SetOnLoadComplete (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the implementor installed in the load-complete slot; it does not by
        /// itself keep the implementor alive, and if the target is gone the next add builds and
        /// installs a new one.
        /// </summary>
        System.WeakReference weak_implementor_SetOnLoadComplete;

        /// <summary>
        /// Factory handed to EventHelper and invoked only when no live implementor is held; the new
        /// implementor is bound to this Callbacks instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor __CreateIOnLoadCompleteListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListenerImplementor (this);
        }
#endregion

#region Event LongPressEvent

        /// <summary>
        /// Same add path as LoadComplete, but the implementor goes into the long-press slot through
        /// SetOnLongPress.
        /// </summary>
        public event EventHandler<LongPressEventArgs> LongPress {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor> (
                        ref weak_implementor_SetOnLongPress,
                        __CreateIOnLongPressListenerImplementor,
                        SetOnLongPress,
                        __h => __h.Handler += value);
            }
            // After the last LongPress handler is removed, SetOnLongPress(null) clears the Java
            // slot.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor> (
                        ref weak_implementor_SetOnLongPress,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor.__IsEmpty,
                        __v => SetOnLongPress (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the long-press implementor; independent of every other event's
        /// reference.
        /// </summary>
        System.WeakReference weak_implementor_SetOnLongPress;

        /// <summary>
        /// Creates the long-press implementor bound to this instance when EventHelper needs one.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor __CreateIOnLongPressListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListenerImplementor (this);
        }
#endregion

#region Event PageChangeEvent

        /// <summary>
        /// Installs a page-change implementor through SetOnPageChange on the first add and appends
        /// each handler to its Handler.
        /// </summary>
        public event EventHandler<PageChangeEventArgs> PageChange {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor> (
                        ref weak_implementor_SetOnPageChange,
                        __CreateIOnPageChangeListenerImplementor,
                        SetOnPageChange,
                        __h => __h.Handler += value);
            }
            // Clears the page-change slot with SetOnPageChange(null) once __IsEmpty finds no
            // handlers left.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor> (
                        ref weak_implementor_SetOnPageChange,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor.__IsEmpty,
                        __v => SetOnPageChange (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the page-change implementor.
        /// </summary>
        System.WeakReference weak_implementor_SetOnPageChange;

        /// <summary>
        /// Factory for the page-change implementor, bound to this instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor __CreateIOnPageChangeListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListenerImplementor (this);
        }
#endregion

#region Event PageErrorEvent

        /// <summary>
        /// Installs a page-error implementor through SetOnPageError on the first add; each handler
        /// joins its Handler.
        /// </summary>
        public event EventHandler<PageErrorEventArgs> PageError {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor> (
                        ref weak_implementor_SetOnPageError,
                        __CreateIOnPageErrorListenerImplementor,
                        SetOnPageError,
                        __h => __h.Handler += value);
            }
            // Clears the page-error slot with SetOnPageError(null) when the last handler is
            // removed.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor> (
                        ref weak_implementor_SetOnPageError,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor.__IsEmpty,
                        __v => SetOnPageError (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the page-error implementor.
        /// </summary>
        System.WeakReference weak_implementor_SetOnPageError;

        /// <summary>
        /// Factory for the page-error implementor, bound to this instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor __CreateIOnPageErrorListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListenerImplementor (this);
        }
#endregion

#region Event PageScrollEvent

        /// <summary>
        /// Installs a page-scroll implementor through SetOnPageScroll on the first add.
        /// </summary>
        public event EventHandler<PageScrollEventArgs> PageScroll {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor> (
                        ref weak_implementor_SetOnPageScroll,
                        __CreateIOnPageScrollListenerImplementor,
                        SetOnPageScroll,
                        __h => __h.Handler += value);
            }
            // Clears the page-scroll slot with SetOnPageScroll(null) once no handlers remain.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor> (
                        ref weak_implementor_SetOnPageScroll,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor.__IsEmpty,
                        __v => SetOnPageScroll (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the page-scroll implementor.
        /// </summary>
        System.WeakReference weak_implementor_SetOnPageScroll;

        /// <summary>
        /// Factory for the page-scroll implementor, bound to this instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor __CreateIOnPageScrollListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListenerImplementor (this);
        }
#endregion

#region Event RenderEvent

        /// <summary>
        /// Installs a render implementor through SetOnRender on the first add.
        /// </summary>
        public event EventHandler<RenderEventArgs> Render {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor> (
                        ref weak_implementor_SetOnRender,
                        __CreateIOnRenderListenerImplementor,
                        SetOnRender,
                        __h => __h.Handler += value);
            }
            // Clears the render slot with SetOnRender(null) when the last handler is removed.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor> (
                        ref weak_implementor_SetOnRender,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor.__IsEmpty,
                        __v => SetOnRender (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the render implementor.
        /// </summary>
        System.WeakReference weak_implementor_SetOnRender;

        /// <summary>
        /// Factory for the render implementor, bound to this instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor __CreateIOnRenderListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListenerImplementor (this);
        }
#endregion

#region Event TapEvent

        /// <summary>
        /// Installs a tap implementor through SetOnTap on the first add; each handler joins its
        /// Handler.
        /// </summary>
        public event EventHandler<TapEventArgs> Tap {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor> (
                        ref weak_implementor_SetOnTap,
                        __CreateIOnTapListenerImplementor,
                        SetOnTap,
                        __h => __h.Handler += value);
            }
            // Clears the tap slot with SetOnTap(null) once __IsEmpty reports no handlers.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor> (
                        ref weak_implementor_SetOnTap,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor.__IsEmpty,
                        __v => SetOnTap (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the tap implementor.
        /// </summary>
        System.WeakReference weak_implementor_SetOnTap;

        /// <summary>
        /// Factory for the tap implementor, bound to this instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor __CreateIOnTapListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerImplementor (this);
        }
#endregion

#region Event DrawEvent

        /// <summary>
        /// Unlike the events above, Draw installs its implementor by assigning the OnDraw property,
        /// and removal assigns null to it; both paths reach Java through setOnDraw.
        /// </summary>
        public event EventHandler<DrawEventArgs> Draw {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
                        ref weak_implementor___SetOnDraw,
                        __CreateIOnDrawListenerImplementor,
                        (__v) => OnDraw = __v,
                        __h => __h.Handler += value);
            }
            // When the last Draw handler goes, OnDraw is set to null, which passes a null
            // reference to setOnDraw.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
                        ref weak_implementor___SetOnDraw,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
                        __v => OnDraw = null,
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference for the Draw implementor; DrawAll keeps its own, so the two events never
        /// share an implementor instance although both use IOnDrawListenerImplementor.
        /// </summary>
        System.WeakReference weak_implementor___SetOnDraw;
#endregion

#region Event DrawAllEvent

        /// <summary>
        /// Same DrawEventArgs and implementor type as Draw, but installed into the OnDrawAll slot,
        /// so handlers added here live on a different implementor from Draw's.
        /// </summary>
        public event EventHandler<DrawEventArgs> DrawAll {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
                        ref weak_implementor___SetOnDrawAll,
                        __CreateIOnDrawListenerImplementor,
                        (__v) => OnDrawAll = __v,
                        __h => __h.Handler += value);
            }
            // Clears only the OnDrawAll slot once its own implementor is empty; Draw's slot is
            // unaffected.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor> (
                        ref weak_implementor___SetOnDrawAll,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor.__IsEmpty,
                        __v => OnDrawAll = null,
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference for the DrawAll implementor, separate from weak_implementor___SetOnDraw.
        /// </summary>
        System.WeakReference weak_implementor___SetOnDrawAll;

        /// <summary>
        /// Shared factory for Draw and DrawAll; each call builds a separate implementor bound to
        /// this instance, even though it sits inside the DrawAll region.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor __CreateIOnDrawListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListenerImplementor (this);
        }
#endregion

#region Event ErrorEvent

        /// <summary>
        /// Like Draw, Error goes through a property: the implementor is assigned to OnError on the
        /// first add and OnError is set to null after the last removal.
        /// </summary>
        public event EventHandler<ErrorEventArgs> Error {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor> (
                        ref weak_implementor___SetOnError,
                        __CreateIOnErrorListenerImplementor,
                        (__v) => OnError = __v,
                        __h => __h.Handler += value);
            }
            // Once __IsEmpty finds no handlers, OnError = null sends a null reference to
            // setOnError.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor> (
                        ref weak_implementor___SetOnError,
                        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor.__IsEmpty,
                        __v => OnError = null,
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Weak reference to the error implementor.
        /// </summary>
        System.WeakReference weak_implementor___SetOnError;

        /// <summary>
        /// Factory for the error implementor, bound to this instance.
        /// </summary>
        global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor __CreateIOnErrorListenerImplementor ()
        {
            return new global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListenerImplementor (this);
        }
#endregion
    }
}
