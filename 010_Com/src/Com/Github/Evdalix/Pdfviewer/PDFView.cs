/*
 * Exposes a Java PDF view's zoom limits, page count, fit policy, page snapping, position offset,
 * spacing, swipe flag, table of contents and rendering switches to .NET, and carries calls across
 * JNI in both directions. Managed properties and methods reach the Java member through _members by
 * a "name.signature" id, so every read, write or call is a round trip into the Java object and
 * nothing is stored on the .NET side. For calls coming from Java, the Register attributes name
 * static handlers such as GetSetMidZoom_FHandler, which lazily build a delegate over an n_ method
 * and cache it in a static cb_ field. Each n_ method opens a marshal scope, finds the managed
 * PDFView for the Java this handle, runs the virtual managed member, converts the result for JNI
 * and closes the scope in a finally block.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer {
    public partial class PDFView {
        private static Delegate GetSetMidZoom_FHandler() {
            // The delegate is created only on the first request; the static field then keeps it
            // reachable for as long as the class is loaded, and later requests reuse it instead of
            // allocating a new one.
            if (cb_setMidZoom_SetMidZoom_F_V == null)
                cb_setMidZoom_SetMidZoom_F_V = new _JniMarshal_PPF_V(n_SetMidZoom_F);
            return cb_setMidZoom_SetMidZoom_F_V;
        }

        /// <summary>
        /// Tells the debugger not to stop on exceptions leaving user code here, because the catch
        /// below hands them to the marshal runtime instead of letting them escape.
        /// </summary>
        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetMidZoom_F (IntPtr jnienv, IntPtr native__this, float midZoom)
        {
            // When the runtime cannot begin the marshal scope, the method returns at once without
            // touching the object, and it skips EndMarshalMethod because no scope was opened.
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                // Looks up the managed PDFView bound to the Java this handle; DoNotTransfer leaves
                // that handle with the Java caller, so this code neither takes ownership of it nor
                // releases it. The ! only silences the compiler's null warning.
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Assigning through the virtual MidZoom setter means a managed subclass override
                // runs when Java calls setMidZoom.
                __this.MidZoom = midZoom;
            } catch (global::System.Exception __e) {
                // Any exception is passed to the runtime's handler rather than unwinding into the
                // Java frame that made the call, since a .NET exception cannot travel through JNI
                // on its own.
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                // Closes the scope opened by BeginMarshalMethod on both the normal path and the
                // exception path.
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// MidZoom holds no .NET field: the getter and setter each call the Java method, so the
        /// value seen is whatever the Java object holds at that moment.
        /// </summary>
        public virtual unsafe float MidZoom {
            // Binds the getter to Java getMidZoom with JNI signature ()F, no arguments and a float
            // result, and names the handler method that supplies the native callback.
            [Register ("getMidZoom", "()F", "GetGetMidZoomHandler")]
            get {
                const string __id = "getMidZoom.()F";
                // The id joins the Java name and signature with a dot; _members resolves it to the
                // Java method, null means no arguments, and InvokeVirtualSingleMethod returns the
                // jfloat as a .NET float.
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
            }

            [Register ("setMidZoom", "(F)V", "GetSetMidZoom_FHandler")]
            set {
                const string __id = "setMidZoom.(F)V";
                // One argument slot is allocated on the stack to match the single float in (F)V;
                // it is released when the setter returns, so no cleanup is needed, and the slot
                // count must match the signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // JniArgumentValue wraps the float so JNI receives it as a jfloat.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Builds the callback for Java getMinZoom on first use; its delegate type ends in F for
        /// the float that n_GetMinZoom returns.
        /// </summary>
        private static Delegate GetGetMinZoomHandler() {
            if (cb_getMinZoom_GetMinZoom_F == null)
                cb_getMinZoom_GetMinZoom_F = new _JniMarshal_PP_F(n_GetMinZoom);
            return cb_getMinZoom_GetMinZoom_F;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetMinZoom (IntPtr jnienv, IntPtr native__this)
        {
            // If the scope cannot start, Java still needs a return value and receives default,
            // which is 0.0f for a float.
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            float __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Reads through the virtual MinZoom getter, so a managed override decides the
                // value Java gets; the finally block still runs after this return.
                __retval = __this.MinZoom;
                return __retval;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                // After an exception has been reported, Java receives 0.0f because the method must
                // return something.
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }
        /// <summary>
        /// Caches the callback for Java setMinZoom; it uses the same delegate type as the
        /// setMidZoom handler because both take one float and return nothing.
        /// </summary>
        private static Delegate GetSetMinZoom_FHandler() {
            if (cb_setMinZoom_SetMinZoom_F_V == null)
                cb_setMinZoom_SetMinZoom_F_V = new _JniMarshal_PPF_V(n_SetMinZoom_F);
            return cb_setMinZoom_SetMinZoom_F_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetMinZoom_F (IntPtr jnienv, IntPtr native__this, float minZoom)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Stores the Java argument through the virtual MinZoom setter.
                __this.MinZoom = minZoom;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Each access is a JNI call to Java getMinZoom or setMinZoom; nothing in this class checks
        /// how the value relates to MidZoom or Zoom.
        /// </summary>
        public virtual unsafe float MinZoom {
            [Register ("getMinZoom", "()F", "GetGetMinZoomHandler")]
            get {
                const string __id = "getMinZoom.()F";
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
            }

            [Register ("setMinZoom", "(F)V", "GetSetMinZoom_FHandler")]
            set {
                const string __id = "setMinZoom.(F)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        private static Delegate GetGetPageCountHandler() {
            if (cb_getPageCount_GetPageCount_I == null)
                cb_getPageCount_GetPageCount_I = new _JniMarshal_PP_I(n_GetPageCount);
            return cb_getPageCount_GetPageCount_I;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static int n_GetPageCount (IntPtr jnienv, IntPtr native__this)
        {
            // Returns 0 pages to Java when the marshal scope cannot start.
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            int __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.PageCount;
                return __retval;
            } catch (global::System.Exception __e) {
                // A failing managed getter is reported to the runtime and Java then receives 0
                // from the return below.
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// No setter is declared, so .NET code can read the count but not assign it.
        /// </summary>
        public virtual unsafe int PageCount {
            [Register ("getPageCount", "()I", "GetGetPageCountHandler")]
            get {
                const string __id = "getPageCount.()I";
                // InvokeVirtualInt32Method maps the Java int result straight to a .NET int.
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// The fit policy getter returns an object, so the delegate type ends in L and
        /// n_GetPageFitPolicy hands Java an IntPtr handle.
        /// </summary>
        private static Delegate GetGetPageFitPolicyHandler() {
            if (cb_getPageFitPolicy_GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_ == null)
                cb_getPageFitPolicy_GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_ = new _JniMarshal_PP_L(n_GetPageFitPolicy);
            return cb_getPageFitPolicy_GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_GetPageFitPolicy (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            Com.Github.Evdalix.Pdfviewer.Util.FitPolicy __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.PageFitPolicy;
                // ToLocalJniHandle gives the Java caller its own local reference to the Java
                // object behind the managed FitPolicy.
                return JNIEnv.ToLocalJniHandle (__retval);
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        public virtual unsafe global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy PageFitPolicy {
            [Register ("getPageFitPolicy", "()Lcom/github/evdalix/pdfviewer/util/FitPolicy;", "GetGetPageFitPolicyHandler")]
            get {
                const string __id = "getPageFitPolicy.()Lcom/github/evdalix/pdfviewer/util/FitPolicy;";
                // The returned reference's Handle is wrapped as a FitPolicy; TransferLocalRef
                // hands ownership of that local reference to GetObject, which deletes it after
                // finding or creating the wrapper.
                return Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Java isPageSnap returns a boolean, which this callback path carries as an sbyte, hence
        /// the B in the delegate type.
        /// </summary>
        private static Delegate GetIsPageSnapHandler() {
            if (cb_isPageSnap_IsPageSnap_Z == null)
                cb_isPageSnap_IsPageSnap_Z = new _JniMarshal_PP_B(n_IsPageSnap);
            return cb_isPageSnap_IsPageSnap_Z;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static sbyte n_IsPageSnap (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            bool __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.PageSnap;
                // JNI booleans travel as one byte: true is sent as 1 and false as 0.
                return __retval ? (sbyte) 1 : (sbyte) 0;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }
        /// <summary>
        /// Caches the callback for Java setPageSnap; the delegate receives the boolean as an sbyte
        /// and returns nothing.
        /// </summary>
        private static Delegate GetSetPageSnap_ZHandler() {
            if (cb_setPageSnap_SetPageSnap_Z_V == null)
                cb_setPageSnap_SetPageSnap_Z_V = new _JniMarshal_PPB_V(n_SetPageSnap_Z);
            return cb_setPageSnap_SetPageSnap_Z_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetPageSnap_Z (IntPtr jnienv, IntPtr native__this, sbyte native_pageSnap)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Any nonzero byte counts as true, so 2 arriving from native code becomes true and
                // only 0 becomes false.
                bool pageSnap = native_pageSnap != 0;
                __this.PageSnap = pageSnap;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// The getter is bound to isPageSnap rather than a get-prefixed name, which is why its id
        /// and handler use the is form.
        /// </summary>
        public virtual unsafe bool PageSnap {
            [Register ("isPageSnap", "()Z", "GetIsPageSnapHandler")]
            get {
                const string __id = "isPageSnap.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }

            [Register ("setPageSnap", "(Z)V", "GetSetPageSnap_ZHandler")]
            set {
                const string __id = "setPageSnap.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bool is packed into the single argument slot as a JNI boolean for (Z)V.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Builds the callback for Java getPositionOffset, which returns a float.
        /// </summary>
        private static Delegate GetGetPositionOffsetHandler() {
            if (cb_getPositionOffset_GetPositionOffset_F == null)
                cb_getPositionOffset_GetPositionOffset_F = new _JniMarshal_PP_F(n_GetPositionOffset);
            return cb_getPositionOffset_GetPositionOffset_F;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetPositionOffset (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            float __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.PositionOffset;
                return __retval;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                // On failure Java receives 0.0f as the offset.
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }
        /// <summary>
        /// Caches the callback for Java setPositionOffset, whose incoming argument is named
        /// progress.
        /// </summary>
        private static Delegate GetSetPositionOffset_FHandler() {
            if (cb_setPositionOffset_SetPositionOffset_F_V == null)
                cb_setPositionOffset_SetPositionOffset_F_V = new _JniMarshal_PPF_V(n_SetPositionOffset_F);
            return cb_setPositionOffset_SetPositionOffset_F_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetPositionOffset_F (IntPtr jnienv, IntPtr native__this, float progress)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The incoming progress value goes unchanged into the PositionOffset setter; no
                // clamping or range check happens in this method.
                __this.PositionOffset = progress;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Every read or write reaches the Java position offset at call time; this class puts no
        /// bounds on the float.
        /// </summary>
        public virtual unsafe float PositionOffset {
            [Register ("getPositionOffset", "()F", "GetGetPositionOffsetHandler")]
            get {
                const string __id = "getPositionOffset.()F";
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
            }

            [Register ("setPositionOffset", "(F)V", "GetSetPositionOffset_FHandler")]
            set {
                const string __id = "setPositionOffset.(F)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// SpacingPx has a getter callback only, returning an int.
        /// </summary>
        private static Delegate GetGetSpacingPxHandler() {
            if (cb_getSpacingPx_GetSpacingPx_I == null)
                cb_getSpacingPx_GetSpacingPx_I = new _JniMarshal_PP_I(n_GetSpacingPx);
            return cb_getSpacingPx_GetSpacingPx_I;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static int n_GetSpacingPx (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            int __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.SpacingPx;
                return __retval;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                // A failed read gives Java a spacing of 0.
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Returns the Java spacing as an int; no setter is declared on this property.
        /// </summary>
        public virtual unsafe int SpacingPx {
            [Register ("getSpacingPx", "()I", "GetGetSpacingPxHandler")]
            get {
                const string __id = "getSpacingPx.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// The isSwipeEnabled result goes back to Java as an sbyte, like the page snap flag.
        /// </summary>
        private static Delegate GetIsSwipeEnabledHandler() {
            if (cb_isSwipeEnabled_IsSwipeEnabled_Z == null)
                cb_isSwipeEnabled_IsSwipeEnabled_Z = new _JniMarshal_PP_B(n_IsSwipeEnabled);
            return cb_isSwipeEnabled_IsSwipeEnabled_Z;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static sbyte n_IsSwipeEnabled (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            bool __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.SwipeEnabled;
                // true becomes 1 and false becomes 0 before crossing JNI.
                return __retval ? (sbyte) 1 : (sbyte) 0;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }
        /// <summary>
        /// Caches the callback for Java setSwipeEnabled; it shares the PPB_V delegate type with the
        /// other boolean setters.
        /// </summary>
        private static Delegate GetSetSwipeEnabled_ZHandler() {
            if (cb_setSwipeEnabled_SetSwipeEnabled_Z_V == null)
                cb_setSwipeEnabled_SetSwipeEnabled_Z_V = new _JniMarshal_PPB_V(n_SetSwipeEnabled_Z);
            return cb_setSwipeEnabled_SetSwipeEnabled_Z_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetSwipeEnabled_Z (IntPtr jnienv, IntPtr native__this, sbyte native_enableSwipe)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // As with PageSnap, 0 maps to false and any other byte to true before the virtual
                // setter runs.
                bool enableSwipe = native_enableSwipe != 0;
                __this.SwipeEnabled = enableSwipe;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Reads and writes the Java swipe flag through isSwipeEnabled and setSwipeEnabled on every
        /// access.
        /// </summary>
        public virtual unsafe bool SwipeEnabled {
            [Register ("isSwipeEnabled", "()Z", "GetIsSwipeEnabledHandler")]
            get {
                const string __id = "isSwipeEnabled.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }

            [Register ("setSwipeEnabled", "(Z)V", "GetSetSwipeEnabled_ZHandler")]
            set {
                const string __id = "setSwipeEnabled.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// The table of contents comes back as java.util.List, so the handler uses the
        /// object-returning delegate type, the same one as the fit policy getter.
        /// </summary>
        private static Delegate GetGetTableOfContentsHandler() {
            if (cb_getTableOfContents_GetTableOfContents_Ljava_util_List_ == null)
                cb_getTableOfContents_GetTableOfContents_Ljava_util_List_ = new _JniMarshal_PP_L(n_GetTableOfContents);
            return cb_getTableOfContents_GetTableOfContents_Ljava_util_List_;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_GetTableOfContents (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            // The managed value is an IList of Bookmark, which must become a Java list reference
            // before it can cross JNI.
            IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.TableOfContents;
                // JavaList.ToLocalJniHandle turns the managed IList into a Java list reference
                // returned to the caller as a local reference.
                return JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.ToLocalJniHandle (__retval);
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Each read calls Java getTableOfContents again; the signature ()Ljava/util/List; carries
        /// no element type, so the Bookmark element type is supplied on the .NET side.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark> TableOfContents {
            [Register ("getTableOfContents", "()Ljava/util/List;", "GetGetTableOfContentsHandler")]
            get {
                const string __id = "getTableOfContents.()Ljava/util/List;";
                // FromJniHandle builds a JavaList of Bookmark over the returned handle, and
                // TransferLocalRef hands the local reference to that call to manage.
                return global::Android.Runtime.JavaList<global::Com.Shockwave.Pdfium.PdfDocument.Bookmark>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Zoom has only a getter callback here, returning a float.
        /// </summary>
        private static Delegate GetGetZoomHandler() {
            if (cb_getZoom_GetZoom_F == null)
                cb_getZoom_GetZoom_F = new _JniMarshal_PP_F(n_GetZoom);
            return cb_getZoom_GetZoom_F;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static float n_GetZoom (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            float __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __retval = __this.Zoom;
                return __retval;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                // Java receives 0.0f as the zoom when the managed getter throws.
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// No setter is declared, so this property reports the current Java zoom without changing
        /// it.
        /// </summary>
        public virtual unsafe float Zoom {
            [Register ("getZoom", "()F", "GetGetZoomHandler")]
            get {
                const string __id = "getZoom.()F";
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
            }
        }

        /// <summary>
        /// doRenderDuringScale is a plain method, not a property getter, yet it is marshalled the
        /// same way: no arguments in and a boolean out as an sbyte.
        /// </summary>
        private static Delegate GetDoRenderDuringScaleHandler() {
            if (cb_doRenderDuringScale_DoRenderDuringScale_Z == null)
                cb_doRenderDuringScale_DoRenderDuringScale_Z = new _JniMarshal_PP_B(n_DoRenderDuringScale);
            return cb_doRenderDuringScale_DoRenderDuringScale_Z;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static sbyte n_DoRenderDuringScale (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            bool __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Calls the virtual managed method, so a managed override decides the answer Java
                // receives.
                __retval = __this.DoRenderDuringScale ();
                return __retval ? (sbyte) 1 : (sbyte) 0;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Bound to Java doRenderDuringScale with signature ()Z; the Java boolean is returned
        /// unchanged.
        /// </summary>
        [Register ("doRenderDuringScale", "()Z", "GetDoRenderDuringScaleHandler")]
        public virtual unsafe bool DoRenderDuringScale ()
        {
            const string __id = "doRenderDuringScale.()Z";

            return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        }

        /// <summary>
        /// Caches the callback for Java documentFitsView, another no-argument boolean method.
        /// </summary>
        private static Delegate GetDocumentFitsViewHandler() {
            if (cb_documentFitsView_DocumentFitsView_Z == null)
                cb_documentFitsView_DocumentFitsView_Z = new _JniMarshal_PP_B(n_DocumentFitsView);
            return cb_documentFitsView_DocumentFitsView_Z;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static sbyte n_DocumentFitsView (IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return default;
            }

            bool __retval;
            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The bool from the virtual managed method is turned into 1 or 0 for Java.
                __retval = __this.DocumentFitsView ();
                return __retval ? (sbyte) 1 : (sbyte) 0;
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
                return default;
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Asks the Java object whether the document fits the view and returns its answer as is.
        /// </summary>
        [Register ("documentFitsView", "()Z", "GetDocumentFitsViewHandler")]
        public virtual unsafe bool DocumentFitsView ()
        {
            const string __id = "documentFitsView.()Z";

            return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        }
        /// <summary>
        /// The annotation switch is a method taking one boolean and returning nothing, hence the
        /// PPB_V delegate type shared with the boolean setters.
        /// </summary>
        private static Delegate GetEnableAnnotationRendering_ZHandler() {
            if (cb_enableAnnotationRendering_EnableAnnotationRendering_Z_V == null)
                cb_enableAnnotationRendering_EnableAnnotationRendering_Z_V = new _JniMarshal_PPB_V(n_EnableAnnotationRendering_Z);
            return cb_enableAnnotationRendering_EnableAnnotationRendering_Z_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_EnableAnnotationRendering_Z (IntPtr jnienv, IntPtr native__this, sbyte native_annotationRendering)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                bool annotationRendering = native_annotationRendering != 0;
                // Converts the byte to bool, nonzero meaning true, before calling the virtual
                // managed method.
                __this.EnableAnnotationRendering (annotationRendering);
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Forwards the flag to Java enableAnnotationRendering through a one-slot stack argument.
        /// </summary>
        [Register ("enableAnnotationRendering", "(Z)V", "GetEnableAnnotationRendering_ZHandler")]
        public virtual unsafe void EnableAnnotationRendering (bool annotationRendering)
        {
            const string __id = "enableAnnotationRendering.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (annotationRendering);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }
        /// <summary>
        /// Caches the callback for Java enableAntialiasing(boolean).
        /// </summary>
        private static Delegate GetEnableAntialiasing_ZHandler() {
            if (cb_enableAntialiasing_EnableAntialiasing_Z_V == null)
                cb_enableAntialiasing_EnableAntialiasing_Z_V = new _JniMarshal_PPB_V(n_EnableAntialiasing_Z);
            return cb_enableAntialiasing_EnableAntialiasing_Z_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_EnableAntialiasing_Z (IntPtr jnienv, IntPtr native__this, sbyte native_enableAntialiasing)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                bool enableAntialiasing = native_enableAntialiasing != 0;
                // Same byte-to-bool rule as the other switches: only 0 turns antialiasing off.
                __this.EnableAntialiasing (enableAntialiasing);
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Sends the antialiasing flag to Java; the result only shows in how the Java side renders.
        /// </summary>
        [Register ("enableAntialiasing", "(Z)V", "GetEnableAntialiasing_ZHandler")]
        public virtual unsafe void EnableAntialiasing (bool enableAntialiasing)
        {
            const string __id = "enableAntialiasing.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (enableAntialiasing);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }
        /// <summary>
        /// Caches the callback for Java enableRenderDuringScale(boolean).
        /// </summary>
        private static Delegate GetEnableRenderDuringScale_ZHandler() {
            if (cb_enableRenderDuringScale_EnableRenderDuringScale_Z_V == null)
                cb_enableRenderDuringScale_EnableRenderDuringScale_Z_V = new _JniMarshal_PPB_V(n_EnableRenderDuringScale_Z);
            return cb_enableRenderDuringScale_EnableRenderDuringScale_Z_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_EnableRenderDuringScale_Z (IntPtr jnienv, IntPtr native__this, sbyte native_renderDuringScale)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                bool renderDuringScale = native_renderDuringScale != 0;
                // The converted flag is passed to the virtual managed method, so a managed
                // override can intercept it.
                __this.EnableRenderDuringScale (renderDuringScale);
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Sends the flag to Java enableRenderDuringScale; DoRenderDuringScale is the separate
        /// method that reads a boolean back from Java.
        /// </summary>
        [Register ("enableRenderDuringScale", "(Z)V", "GetEnableRenderDuringScale_ZHandler")]
        public virtual unsafe void EnableRenderDuringScale (bool renderDuringScale)
        {
            const string __id = "enableRenderDuringScale.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (renderDuringScale);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }
        /// <summary>
        /// fitToWidth takes the page as an int, so its delegate type is PPI_V: env, this, an int
        /// argument and no return.
        /// </summary>
        private static Delegate GetFitToWidth_IHandler() {
            if (cb_fitToWidth_FitToWidth_I_V == null)
                cb_fitToWidth_FitToWidth_I_V = new _JniMarshal_PPI_V(n_FitToWidth_I);
            return cb_fitToWidth_FitToWidth_I_V;
        }

        [System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_FitToWidth_I (IntPtr jnienv, IntPtr native__this, int page)
        {
            if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envRef, out var __r)) {
                return;
            }

            try {
                var __this = Java.Lang.Object.GetObject<Com.Github.Evdalix.Pdfviewer.PDFView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Passes the Java page number straight into the virtual managed method.
                __this.FitToWidth (page);
            } catch (global::System.Exception __e) {
                __r.OnUserUnhandledException (ref __envRef, __e);
            } finally {
                JniEnvironment.EndMarshalMethod (ref __envRef);
            }
        }

        /// <summary>
        /// Sends the page number to Java fitToWidth as is; this wrapper does not check it against
        /// PageCount.
        /// </summary>
        [Register ("fitToWidth", "(I)V", "GetFitToWidth_IHandler")]
        public virtual unsafe void FitToWidth (int page)
        {
            const string __id = "fitToWidth.(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (page);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Caches the callback for Java fromAsset taking a String; its PPL_L delegate type takes
        /// one object handle besides env and this and returns an object handle.
        /// </summary>
        private static Delegate GetFromAsset_Ljava_lang_String_Handler() {
            if (cb_fromAsset_FromAsset_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ == null)
                cb_fromAsset_FromAsset_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_ = new _JniMarshal_PPL_L(n_FromAsset_Ljava_lang_String_);
            return cb_fromAsset_FromAsset_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
        }
    }
}
