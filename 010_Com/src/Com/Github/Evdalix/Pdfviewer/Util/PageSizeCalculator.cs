/*
 * Wraps a Java page size calculator so that managed code can construct it and call its methods
 * through JNI, and so that Java can reach managed overrides. The constructor packs a fit policy,
 * two original sizes, a view size and a flag into JNI arguments and creates the Java object. The
 * two properties and Calculate forward to Java methods named by signature strings through the
 * shared _members table, then wrap the returned SizeF references. In the other direction, each
 * Get...Handler method caches a delegate to an n_ method, which finds the managed instance behind
 * a Java handle, calls the virtual member and hands back a local JNI handle.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Github.Evdalix.Pdfviewer.Util
{
    /// <summary>
    /// Ties this managed type to the Java class name; DoNotGenerateAcw means no Android callable
    /// wrapper is generated for this type itself.
    /// </summary>
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/util/PageSizeCalculator", DoNotGenerateAcw = true)]
    public class PageSizeCalculator : global::Java.Lang.Object
    {
        /// <summary>
        /// The getter calls the Java method virtually; because the property is virtual and
        /// registered with a handler, a managed subclass override can also be reached from Java
        /// through n_GetOptimalMaxHeightPageSize.
        /// </summary>
        public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF OptimalMaxHeightPageSize
        {
            // The third string must match the handler method's name exactly, because the runtime
            // finds that method by this name when registering the native callback.
            [global::Android.Runtime.Register("getOptimalMaxHeightPageSize", "()Lcom/shockwave/pdfium/util/SizeF;", "GetGetOptimalMaxHeightPageSizeHandler")]
            get
            {
                // The lookup key is the Java method name and its JNI signature joined by a dot.
                // TransferLocalRef hands the returned local reference to the wrapper, which then
                // owns and releases it.
                return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF>(_members.InstanceMethods.InvokeVirtualObjectMethod("getOptimalMaxHeightPageSize.()Lcom/shockwave/pdfium/util/SizeF;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same pattern as the height property, bound to getOptimalMaxWidthPageSize and its own
        /// handler.
        /// </summary>
        public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF OptimalMaxWidthPageSize
        {
            [global::Android.Runtime.Register("getOptimalMaxWidthPageSize", "()Lcom/shockwave/pdfium/util/SizeF;", "GetGetOptimalMaxWidthPageSizeHandler")]
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF>(_members.InstanceMethods.InvokeVirtualObjectMethod("getOptimalMaxWidthPageSize.()Lcom/shockwave/pdfium/util/SizeF;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Gives the JNI class handle that _members resolved for the Java class.
        /// </summary>
        internal static global::System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']"
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the static _members, so the Java.Lang.Object base class uses this class's
            // binding table for its JNI calls.
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// This property and ThresholdType report the Java class handle and the managed type that
        /// this binding is declared for.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists; transfer
        /// decides whether the wrapper takes over the given reference.
        /// </summary>
        protected PageSizeCalculator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']/constructor[@name='PageSizeCalculator' and count(parameter)=5 and parameter[1][@type='com.github.evdalix.pdfviewer.util.FitPolicy'] and parameter[2][@type='com.shockwave.pdfium.util.Size'] and parameter[3][@type='com.shockwave.pdfium.util.Size'] and parameter[4][@type='com.shockwave.pdfium.util.Size'] and parameter[5][@type='boolean']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/github/evdalix/pdfviewer/util/FitPolicy;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Z)V", "")]
        public unsafe PageSizeCalculator(global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy fitPolicy, global::Com.Shockwave.Pdfium.Util.Size originalMaxWidthPageSize, global::Com.Shockwave.Pdfium.Util.Size originalMaxHeightPageSize, global::Com.Shockwave.Pdfium.Util.Size viewSize, bool fitEachPage) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already non-zero when the Java object existed before this managed peer was
            // built, so creating a second Java object is skipped.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // A null managed argument becomes a zero handle, which the Java constructor
                // receives as null.
                __args[0] = new JniArgumentValue((fitPolicy == null) ? IntPtr.Zero : ((global::Java.Lang.Object)fitPolicy).Handle);
                __args[1] = new JniArgumentValue((originalMaxWidthPageSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object)originalMaxWidthPageSize).Handle);
                __args[2] = new JniArgumentValue((originalMaxHeightPageSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object)originalMaxHeightPageSize).Handle);
                __args[3] = new JniArgumentValue((viewSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object)viewSize).Handle);
                // The bool is passed as a JNI boolean value, not as an object reference.
                __args[4] = new JniArgumentValue(fitEachPage);
                // GetType() is passed so that, for a managed subclass, the matching Java class is
                // instantiated rather than always the base Java class.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/github/evdalix/pdfviewer/util/FitPolicy;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Z)V", GetType(), __args);
                // The new local reference is adopted before FinishCreateInstance runs, because
                // that call uses this object and needs its handle set.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/github/evdalix/pdfviewer/util/FitPolicy;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Z)V", this, __args);
            }
            finally
            {
                // Keeps each argument wrapper reachable until the JNI call returns, so the raw
                // handles copied into __args stay valid throughout the call.
                global::System.GC.KeepAlive(fitPolicy);
                global::System.GC.KeepAlive(originalMaxWidthPageSize);
                global::System.GC.KeepAlive(originalMaxHeightPageSize);
                global::System.GC.KeepAlive(viewSize);
            }
        }


        /// <summary>
        /// Holds the callback delegate once it is created, so repeated registrations reuse the same
        /// instance.
        /// </summary>
        static Delegate cb_getOptimalMaxHeightPageSize_GetOptimalMaxHeightPageSize_Lcom_shockwave_pdfium_util_SizeF_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on first call and returns the cached one after that; the runtime
        /// binds it as the native body of the Java getter.
        /// </summary>
        static Delegate GetGetOptimalMaxHeightPageSizeHandler()
        {
            if (cb_getOptimalMaxHeightPageSize_GetOptimalMaxHeightPageSize_Lcom_shockwave_pdfium_util_SizeF_ == null)
                cb_getOptimalMaxHeightPageSize_GetOptimalMaxHeightPageSize_Lcom_shockwave_pdfium_util_SizeF_ = new _JniMarshal_PP_L(n_GetOptimalMaxHeightPageSize);
            return cb_getOptimalMaxHeightPageSize_GetOptimalMaxHeightPageSize_Lcom_shockwave_pdfium_util_SizeF_;
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_GetOptimalMaxHeightPageSize(IntPtr jnienv, IntPtr native__this)
        {
            // If the marshal scope cannot be entered, a zero handle is returned and no managed
            // code runs.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                // DoNotTransfer is used because the caller's this reference stays owned by the JNI
                // frame.
                PageSizeCalculator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // ToLocalJniHandle makes a fresh local reference for Java to own; a null result
                // becomes a zero handle.
                return JNIEnv.ToLocalJniHandle(__this.OptimalMaxHeightPageSize);
            }
            catch (global::System.Exception __e)
            {
                // Exceptions are reported to the runtime instead of passing across the native
                // boundary, and Java receives a zero handle.
                __r.OnUserUnhandledException(ref __envp, __e);
                return default;
            }
            finally
            {
                // Ends the marshal scope on every path, including after a caught exception.
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }
#pragma warning restore 0169

        /// <summary>
        /// Cache for the width getter's callback delegate, filled on the first handler call.
        /// </summary>
        static Delegate cb_getOptimalMaxWidthPageSize_GetOptimalMaxWidthPageSize_Lcom_shockwave_pdfium_util_SizeF_;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy creation as the height handler, pointing at n_GetOptimalMaxWidthPageSize.
        /// </summary>
        static Delegate GetGetOptimalMaxWidthPageSizeHandler()
        {
            if (cb_getOptimalMaxWidthPageSize_GetOptimalMaxWidthPageSize_Lcom_shockwave_pdfium_util_SizeF_ == null)
                cb_getOptimalMaxWidthPageSize_GetOptimalMaxWidthPageSize_Lcom_shockwave_pdfium_util_SizeF_ = new _JniMarshal_PP_L(n_GetOptimalMaxWidthPageSize);
            return cb_getOptimalMaxWidthPageSize_GetOptimalMaxWidthPageSize_Lcom_shockwave_pdfium_util_SizeF_;
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_GetOptimalMaxWidthPageSize(IntPtr jnienv, IntPtr native__this)
        {
            // Same entry, lookup, exception and cleanup steps as the height callback, ending in
            // OptimalMaxWidthPageSize.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                PageSizeCalculator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle(__this.OptimalMaxWidthPageSize);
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
#pragma warning restore 0169

        /// <summary>
        /// Cache for the Calculate callback; its delegate type carries one extra pointer for the
        /// page size argument.
        /// </summary>
        static Delegate cb_calculate_Calculate_Lcom_shockwave_pdfium_util_Size__Lcom_shockwave_pdfium_util_SizeF_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate, creating it on the first call, for the runtime to bind as
        /// the native body of calculate.
        /// </summary>
        static Delegate GetCalculate_Lcom_shockwave_pdfium_util_Size_Handler()
        {
            if (cb_calculate_Calculate_Lcom_shockwave_pdfium_util_Size__Lcom_shockwave_pdfium_util_SizeF_ == null)
                cb_calculate_Calculate_Lcom_shockwave_pdfium_util_Size__Lcom_shockwave_pdfium_util_SizeF_ = new _JniMarshal_PPL_L(n_Calculate_Lcom_shockwave_pdfium_util_Size_);
            return cb_calculate_Calculate_Lcom_shockwave_pdfium_util_Size__Lcom_shockwave_pdfium_util_SizeF_;
        }

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static IntPtr n_Calculate_Lcom_shockwave_pdfium_util_Size_(IntPtr jnienv, IntPtr native__this, IntPtr native_pageSize)
        {
            // A zero handle is returned when the marshal scope cannot be entered.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                PageSizeCalculator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The argument is looked up without taking ownership; a null Java argument gives a
                // null pageSize.
                global::Com.Shockwave.Pdfium.Util.Size? pageSize = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.Size>(native_pageSize, JniHandleOwnership.DoNotTransfer);
                // Calls the virtual Calculate, so a managed override runs when Java invokes
                // calculate on a subclass instance.
                return JNIEnv.ToLocalJniHandle(__this.Calculate(pageSize));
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
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']/method[@name='calculate' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.util.Size']]"
        [global::Android.Runtime.Register("calculate", "(Lcom/shockwave/pdfium/util/Size;)Lcom/shockwave/pdfium/util/SizeF;", "GetCalculate_Lcom_shockwave_pdfium_util_Size_Handler")]
        public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF? Calculate(global::Com.Shockwave.Pdfium.Util.Size? pageSize)
        {
            try
            {
                // One stack-allocated argument slot holds the page size handle, or zero for null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((pageSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object)pageSize).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod("calculate.(Lcom/shockwave/pdfium/util/Size;)Lcom/shockwave/pdfium/util/SizeF;", this, __args);
                // The returned local reference is wrapped with TransferLocalRef; a null Java
                // result gives a null SizeF.
                return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF>(__r.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps pageSize reachable until the Java call has finished using its handle.
                global::System.GC.KeepAlive(pageSize);
            }
        }

        /// <summary>
        /// Pairs the Java class name with this managed type; every JNI call above goes through this
        /// one static table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/github/evdalix/pdfviewer/util/PageSizeCalculator", typeof(PageSizeCalculator));
    }
}
