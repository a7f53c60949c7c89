/*
 * Lets managed code call a Java object that implements the ScrollHandle interface through the
 * managed IScrollHandle interface, and lets Java call managed implementations of it. Each public
 * method packs its arguments into a stack-allocated JniArgumentValue array and invokes the Java
 * interface method by name and JNI signature through the shared static member table. The n_
 * methods, reached through their cached-delegate factories, turn Java handles into managed
 * objects, call the managed IScrollHandle, convert bool to a JNI byte, and report exceptions to
 * the runtime instead of letting them cross JNI. The explicit IJavaPeerable members at the end
 * forward peer identity to the Java.Lang.Object base.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Github.Evdalix.Pdfviewer.Scroll
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']"
    [Register("com/github/evdalix/pdfviewer/scroll/ScrollHandle", DoNotGenerateAcw = true)]
    internal class IScrollHandleInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle
    {

        /// <summary>
        /// JNI class handle for the ScrollHandle interface, taken from the shared member table.
        /// </summary>
        static IntPtr java_class_ref => _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Makes the base class resolve method IDs against the ScrollHandle interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle;

        /// <summary>
        /// The interface's class handle, which the base class uses to decide how to dispatch.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// The managed type registered for the interface in the member table, which is this invoker
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.ManagedPeerType;

        /// <summary>
        /// Only wraps an existing Java object that implements the interface; no Java object is
        /// created here. transfer decides who owns the handle.
        /// </summary>
        public IScrollHandleInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }



        /// <summary>
        /// Delegate for Java calls to destroyLayout. It is created on first request and then cached
        /// in this static field.
        /// </summary>
        static Delegate? cb_destroyLayout_DestroyLayout_V;

        /// <summary>
        /// Returns the cached delegate, building it from n_DestroyLayout the first time.
        /// </summary>
        static Delegate GetDestroyLayoutHandler() =>
            cb_destroyLayout_DestroyLayout_V ?? (cb_destroyLayout_DestroyLayout_V = new _JniMarshal_PP_V(n_DestroyLayout));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_DestroyLayout(IntPtr jnienv, IntPtr native__this)
        {
            // If the marshal context cannot be entered, the call returns without doing anything.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                // The peer is resolved as IScrollHandle, so any managed implementation is called,
                // not only this invoker.
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.DestroyLayout();
            }
            catch (global::System.Exception __e)
            {
                // An exception from the managed implementation is reported to the runtime and not
                // passed back through JNI.
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                // Always closes the marshal context, whether the call succeeded or threw.
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='destroyLayout' and count(parameter)=0]"
        public unsafe void DestroyLayout()
        {
            // No arguments, so null is passed. The invocation is abstract because the Java method
            // is an interface member with no body here, so Java dispatches it to the object's
            // class.
            _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("destroyLayout.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to hide().
        /// </summary>
        static Delegate? cb_hide_Hide_V;

        static Delegate GetHideHandler() =>
            cb_hide_Hide_V ?? (cb_hide_Hide_V = new _JniMarshal_PP_V(n_Hide));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_Hide(IntPtr jnienv, IntPtr native__this)
        {
            // On failure to enter the marshal context, the call returns without effect.
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Forwards the Java call to the managed implementation's Hide.
                __this.Hide();
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='hide' and count(parameter)=0]"
        public unsafe void Hide()
        {
            // Calls Java hide() on the wrapped object with signature "()V".
            _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("hide.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to hideDelayed().
        /// </summary>
        static Delegate? cb_hideDelayed_HideDelayed_V;

        static Delegate GetHideDelayedHandler() =>
            cb_hideDelayed_HideDelayed_V ?? (cb_hideDelayed_HideDelayed_V = new _JniMarshal_PP_V(n_HideDelayed));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_HideDelayed(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Forwards to the managed implementation's HideDelayed.
                __this.HideDelayed();
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='hideDelayed' and count(parameter)=0]"
        public unsafe void HideDelayed()
        {
            // Calls Java hideDelayed() with signature "()V".
            _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("hideDelayed.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for setPageNum; its marshal shape takes one int after the env and this
        /// pointers.
        /// </summary>
        static Delegate? cb_setPageNum_SetPageNum_I_V;

        static Delegate GetSetPageNum_IHandler() =>
            cb_setPageNum_SetPageNum_I_V ?? (cb_setPageNum_SetPageNum_I_V = new _JniMarshal_PPI_V(n_SetPageNum_I));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetPageNum_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The page number from Java is passed on unchanged; this method does no range
                // check.
                __this.SetPageNum(p0);
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='setPageNum' and count(parameter)=1 and parameter[1][@type='int']]"
        public unsafe void SetPageNum(int p0)
        {
            // One JNI argument slot for the int page number.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Invokes Java setPageNum with signature "(I)V".
            _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("setPageNum.(I)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for setScroll; its marshal shape takes one float argument.
        /// </summary>
        static Delegate? cb_setScroll_SetScroll_F_V;

        static Delegate GetSetScroll_FHandler() =>
            cb_setScroll_SetScroll_F_V ?? (cb_setScroll_SetScroll_F_V = new _JniMarshal_PPF_V(n_SetScroll_F));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetScroll_F(IntPtr jnienv, IntPtr native__this, float p0)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // The float scroll value is forwarded exactly as Java supplied it.
                __this.SetScroll(p0);
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='setScroll' and count(parameter)=1 and parameter[1][@type='float']]"
        public unsafe void SetScroll(float p0)
        {
            // One slot holding the float scroll value.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Invokes Java setScroll with signature "(F)V".
            _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("setScroll.(F)V", this, __args);
        }

        /// <summary>
        /// Cached delegate for setupLayout, whose one argument is a Java PDFView reference.
        /// </summary>
        static Delegate? cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView__V;

        static Delegate GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler() =>
            cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView__V ?? (cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView__V = new _JniMarshal_PPL_V(n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Wraps the incoming PDFView handle as a managed object without taking ownership
                // of Java's reference.
                global::Com.Github.Evdalix.Pdfviewer.PDFView? p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView>(native_p0, JniHandleOwnership.DoNotTransfer)!;
                __this.SetupLayout(p0);
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='setupLayout' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.PDFView']]"
        public unsafe void SetupLayout(global::Com.Github.Evdalix.Pdfviewer.PDFView? p0)
        {
            // The try block exists so that the finally below always keeps p0 alive.
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // Casting to Java.Lang.Object? before the null check tests the reference itself. A
                // null view is passed to Java as IntPtr.Zero.
                __args[0] = new JniArgumentValue(((global::Java.Lang.Object?)p0) is null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Invokes Java setupLayout with the PDFView signature
                // "(Lcom/github/evdalix/pdfviewer/PDFView;)V".
                _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("setupLayout.(Lcom/github/evdalix/pdfviewer/PDFView;)V", this, __args);
            }
            finally
            {
                // Keeps the PDFView wrapper reachable until the JNI call returns, so its handle in
                // __args stays valid.
                global::System.GC.KeepAlive(p0);
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to show().
        /// </summary>
        static Delegate? cb_show_Show_V;

        static Delegate GetShowHandler() =>
            cb_show_Show_V ?? (cb_show_Show_V = new _JniMarshal_PP_V(n_Show));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static void n_Show(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // Forwards to the managed implementation's Show.
                __this.Show();
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='show' and count(parameter)=0]"
        public unsafe void Show()
        {
            // Calls Java show() with signature "()V".
            _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractVoidMethod("show.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for shown(); its marshal shape returns a byte, because a JNI boolean
        /// travels as a one-byte value.
        /// </summary>
        static Delegate? cb_shown_Shown_Z;

        static Delegate GetShownHandler() =>
            cb_shown_Shown_Z ?? (cb_shown_Shown_Z = new _JniMarshal_PP_B(n_Shown));

        [global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
        static sbyte n_Shown(IntPtr jnienv, IntPtr native__this)
        {
            if (!JniEnvironment.BeginMarshalMethod(jnienv, out var __envp, out var __r))
                return default;
            try
            {
                global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                bool __rm = __this.Shown();
                // true is sent to Java as 1 and false as 0.
                return __rm ? (sbyte) 1 : (sbyte) 0;
            }
            catch (global::System.Exception __e)
            {
                __r.OnUserUnhandledException(ref __envp, __e);
                // After an exception, Java receives 0, that is, false.
                return default;
            }
            finally
            {
                JniEnvironment.EndMarshalMethod(ref __envp);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='shown' and count(parameter)=0]"
        public unsafe bool Shown()
        {
            // Calls Java shown() with signature "()Z" and returns the result as a managed bool.
            return _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle.InstanceMethods.InvokeAbstractBooleanMethod("shown.()Z", this, null);
        }

        /// <summary>
        /// JNI table keyed by the interface's Java name and tied to this invoker type; every call
        /// in the class looks up its method ID here.
        /// </summary>
        static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_scroll_ScrollHandle = new XAPeerMembers("com/github/evdalix/pdfviewer/scroll/ScrollHandle", typeof(IScrollHandleInvoker));
        /// <summary>
        /// Explicit IJavaPeerable members forward to the Java.Lang.Object base, so identity hash,
        /// peer reference and unregistration behave as for any other peer.
        /// </summary>
        int global::Java.Interop.IJavaPeerable.JniIdentityHashCode => base.JniIdentityHashCode;

        global::Java.Interop.JniObjectReference global::Java.Interop.IJavaPeerable.PeerReference => base.PeerReference;

        void global::Java.Interop.IJavaPeerable.UnregisterFromRuntime() => base.UnregisterFromRuntime();
    }
}
