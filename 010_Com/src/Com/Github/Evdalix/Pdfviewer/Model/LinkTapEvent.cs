/*
 * Wraps a Java event object that records a tap on a PDF link: two pairs of float coordinates, a
 * mapped RectF and a pdfium Link. The public constructor creates the Java instance through JNI,
 * and each property getter calls the matching Java getter by its name and JNI signature. The
 * static n_ methods and their cached-delegate Get...Handler factories carry calls the other way,
 * from Java into a managed subclass that overrides a property. Every JNI call in either direction
 * goes through the one static _members table for the Java class
 * "com/github/evdalix/pdfviewer/model/LinkTapEvent".
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Github.Evdalix.Pdfviewer.Model
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']"
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/model/LinkTapEvent", DoNotGenerateAcw = true)]
    public class LinkTapEvent : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI class handle for LinkTapEvent, read from the shared _members table; it is internal,
        /// so code elsewhere in the assembly can reach the Java class without its own lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                // This relies on _members, the static field at the end of the class, which the
                // runtime initializes before any static member of the class is first used.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returning this class's own table makes the Java.Lang.Object base resolve method IDs
            // against LinkTapEvent rather than a base Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // With ThresholdType, this tells the base class which Java class and managed type this
            // binding maps, so it can tell whether the runtime type is a managed subclass.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // This is compared with GetType() to detect a managed subclass of LinkTapEvent.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer states whether this wrapper takes over
        /// the given reference or only borrows it.
        /// </summary>
        protected LinkTapEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/constructor[@name='LinkTapEvent' and count(parameter)=6 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='android.graphics.RectF'] and parameter[6][@type='com.shockwave.pdfium.PdfDocument.Link']]"
        [global::Android.Runtime.Register(".ctor", "(FFFFLandroid/graphics/RectF;Lcom/shockwave/pdfium/PdfDocument$Link;)V", "")]
        public unsafe LinkTapEvent(float originalX, float originalY, float documentX, float documentY, global::Android.Graphics.RectF? mappedLinkRect, global::Com.Shockwave.Pdfium.PdfDocument.Link? link) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound to this peer, so the
            // constructor stops instead of creating and binding a second one. The base call with
            // IntPtr.Zero normally leaves the handle at zero, and construction goes on.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Six slots on the stack, in the order of the signature "(FFFF RectF Link)V": four
                // floats, then two object handles.
                JniArgumentValue* __args = stackalloc JniArgumentValue[6];
                __args[0] = new JniArgumentValue(originalX);
                __args[1] = new JniArgumentValue(originalY);
                __args[2] = new JniArgumentValue(documentX);
                __args[3] = new JniArgumentValue(documentY);
                // A null RectF is passed as IntPtr.Zero, which Java receives as null; the same
                // holds for link on the next line.
                __args[4] = new JniArgumentValue((mappedLinkRect == null) ? IntPtr.Zero : ((global::Java.Lang.Object)mappedLinkRect).Handle);
                __args[5] = new JniArgumentValue((link == null) ? IntPtr.Zero : ((global::Java.Lang.Object)link).Handle);
                // This allocates the Java object. GetType() is passed so that a managed subclass
                // is taken into account, not only LinkTapEvent itself.
                var __r = _members.InstanceMethods.StartCreateInstance("(FFFFLandroid/graphics/RectF;Lcom/shockwave/pdfium/PdfDocument$Link;)V", GetType(), __args);
                // The wrapper takes over the returned local reference. It must be bound before
                // FinishCreateInstance runs the Java constructor on this instance.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same six arguments.
                _members.InstanceMethods.FinishCreateInstance("(FFFFLandroid/graphics/RectF;Lcom/shockwave/pdfium/PdfDocument$Link;)V", this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the JNI calls above have finished, so their
                // handles stored in __args are not released by a finalizer during the call.
                global::System.GC.KeepAlive(mappedLinkRect);
                global::System.GC.KeepAlive(link);
            }
        }

        /// <summary>
        /// Delegate for Java-to-managed calls of getDocumentX. It is created on first request and
        /// then reused, and being static it stays alive while native code may hold it.
        /// </summary>
        static Delegate? cb_getDocumentX_GetDocumentX_F;

        /// <summary>
        /// Named in the Register attribute on DocumentX's getter, so the runtime can fetch this
        /// delegate when a managed subclass overrides the property.
        /// </summary>
        static Delegate GetGetDocumentXHandler() =>
            cb_getDocumentX_GetDocumentX_F ?? (cb_getDocumentX_GetDocumentX_F = new _JniMarshal_PP_F(n_GetDocumentX));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetDocumentX(IntPtr jnienv, IntPtr native__this)
        {
            // If the marshal context cannot be entered, 0f is returned without touching the
            // managed object.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                // Finds the managed peer for the Java this pointer; DoNotTransfer leaves the
                // caller's reference with the caller.
                global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Reading the virtual property runs a subclass override when there is one.
                float __rm = __this.DocumentX;
                return __rm;
            }
            catch (global::System.Exception __e)
            {
                // Exceptions must not cross the JNI boundary, so they are handed to the runtime,
                // and Java gets 0f as the result.
                __r.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                // Runs on every path, including after an exception, so the context opened by
                // BeginMarshalMethod is always closed.
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getDocumentX' and count(parameter)=0]"
        public virtual unsafe float DocumentX
        {
            [global::Android.Runtime.Register("getDocumentX", "()F", "GetGetDocumentXHandler")]
            get
            {
                // Calls Java getDocumentX through the method ID keyed "getDocumentX.()F" and
                // returns its float unchanged.
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getDocumentX.()F", this, null);
            }
        }

        /// <summary>
        /// Cached Java-to-managed delegate for getDocumentY, built the same way as the one for
        /// getDocumentX.
        /// </summary>
        static Delegate? cb_getDocumentY_GetDocumentY_F;

        static Delegate GetGetDocumentYHandler() =>
            cb_getDocumentY_GetDocumentY_F ?? (cb_getDocumentY_GetDocumentY_F = new _JniMarshal_PP_F(n_GetDocumentY));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetDocumentY(IntPtr jnienv, IntPtr native__this)
        {
            // On failure to enter the marshal context, 0f is returned.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                float __rm = __this.DocumentY;
                return __rm;
            }
            catch (global::System.Exception __e)
            {
                // Exceptions are reported to the runtime, and 0f goes back to Java.
                __r.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getDocumentY' and count(parameter)=0]"
        public virtual unsafe float DocumentY
        {
            [global::Android.Runtime.Register("getDocumentY", "()F", "GetGetDocumentYHandler")]
            get
            {
                // Forwards to Java getDocumentY with signature "()F".
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getDocumentY.()F", this, null);
            }
        }

        /// <summary>
        /// Cached delegate for getLink; it uses the object-returning marshal shape because the
        /// result is a Java reference.
        /// </summary>
        static Delegate? cb_getLink_GetLink_Lcom_shockwave_pdfium_PdfDocument_Link_;

        static Delegate GetGetLinkHandler() =>
            cb_getLink_GetLink_Lcom_shockwave_pdfium_PdfDocument_Link_ ?? (cb_getLink_GetLink_Lcom_shockwave_pdfium_PdfDocument_Link_ = new _JniMarshal_PP_L(n_GetLink));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_GetLink(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Shockwave.Pdfium.PdfDocument.Link? __rm = __this.Link;
                // Java receives a fresh local reference to the Link, or IntPtr.Zero when the
                // property is null.
                return JNIEnv.ToLocalJniHandle(__rm);
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
                // After an exception, Java receives a zero handle, that is, null.
                return default;
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getLink' and count(parameter)=0]"
        public virtual unsafe global::Com.Shockwave.Pdfium.PdfDocument.Link Link
        {
            [global::Android.Runtime.Register("getLink", "()Lcom/shockwave/pdfium/PdfDocument$Link;", "GetGetLinkHandler")]
            get
            {
                const string __id = "getLink.()Lcom/shockwave/pdfium/PdfDocument$Link;";
                // The wrapper takes over the local reference that the Java call returns, so it is
                // released once the managed peer holds its own reference.
                return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.PdfDocument.Link>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cached Java-to-managed delegate for getMappedLinkRect.
        /// </summary>
        static Delegate? cb_getMappedLinkRect_GetMappedLinkRect_Landroid_graphics_RectF_;

        static Delegate GetGetMappedLinkRectHandler() =>
            cb_getMappedLinkRect_GetMappedLinkRect_Landroid_graphics_RectF_ ?? (cb_getMappedLinkRect_GetMappedLinkRect_Landroid_graphics_RectF_ = new _JniMarshal_PP_L(n_GetMappedLinkRect));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_GetMappedLinkRect(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Graphics.RectF? __rm = __this.MappedLinkRect;
                // Converts the managed RectF back to a new JNI local reference; a null rect
                // becomes IntPtr.Zero.
                return JNIEnv.ToLocalJniHandle(__rm);
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getMappedLinkRect' and count(parameter)=0]"
        public virtual unsafe global::Android.Graphics.RectF? MappedLinkRect
        {
            [global::Android.Runtime.Register("getMappedLinkRect", "()Landroid/graphics/RectF;", "GetGetMappedLinkRectHandler")]
            get
            {
                const string __id = "getMappedLinkRect.()Landroid/graphics/RectF;";
                // Calls Java getMappedLinkRect and wraps the result as a managed RectF, taking
                // over the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        /// <summary>
        /// Cached Java-to-managed delegate for getOriginalX.
        /// </summary>
        static Delegate? cb_getOriginalX_GetOriginalX_F;

        static Delegate GetGetOriginalXHandler() =>
            cb_getOriginalX_GetOriginalX_F ?? (cb_getOriginalX_GetOriginalX_F = new _JniMarshal_PP_F(n_GetOriginalX));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetOriginalX(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Java reaches this through a managed subclass's override of OriginalX.
                float __rm = __this.OriginalX;
                return __rm;
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getOriginalX' and count(parameter)=0]"
        public virtual unsafe float OriginalX
        {
            [global::Android.Runtime.Register("getOriginalX", "()F", "GetGetOriginalXHandler")]
            get
            {
                // Forwards to Java getOriginalX with signature "()F".
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getOriginalX.()F", this, null);
            }
        }

        /// <summary>
        /// Cached Java-to-managed delegate for getOriginalY.
        /// </summary>
        static Delegate? cb_getOriginalY_GetOriginalY_F;

        static Delegate GetGetOriginalYHandler() =>
            cb_getOriginalY_GetOriginalY_F ?? (cb_getOriginalY_GetOriginalY_F = new _JniMarshal_PP_F(n_GetOriginalY));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetOriginalY(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Java reaches this through a managed subclass's override of OriginalY.
                float __rm = __this.OriginalY;
                return __rm;
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.model']/class[@name='LinkTapEvent']/method[@name='getOriginalY' and count(parameter)=0]"
        public virtual unsafe float OriginalY
        {
            [global::Android.Runtime.Register("getOriginalY", "()F", "GetGetOriginalYHandler")]
            get
            {
                // Forwards to Java getOriginalY with signature "()F".
                return _members.InstanceMethods.InvokeVirtualSingleMethod("getOriginalY.()F", this, null);
            }
        }

        /// <summary>
        /// Per-class JNI table: it holds the class reference and caches the method IDs that every
        /// constructor and getter call above looks up with "name.signature" strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/github/evdalix/pdfviewer/model/LinkTapEvent", typeof(LinkTapEvent));
    }
}
