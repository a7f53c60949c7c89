/*
 * Exposes the Java view class com.github.evdalix.pdfviewer.scroll.DefaultScrollHandle, a
 * RelativeLayout that implements IScrollHandle, to managed code through JNI. Calls from C# to the
 * public virtual methods pack their arguments into a stack array and invoke the Java method by
 * name and JNI signature through the shared static _members table. Calls from Java enter through
 * the static n_ methods, which the runtime finds via the handler getters named in each Register
 * attribute. Each n_ method resolves the managed wrapper from the native handle and calls the
 * virtual method, so a managed subclass override is what runs. The constructors, the TextView
 * field accessor and every method call resolve the Java class and its members through that one
 * static table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Scroll {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/scroll/DefaultScrollHandle", DoNotGenerateAcw=true)]
	public partial class DefaultScrollHandle : global::Android.Widget.RelativeLayout, global::Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandle {
		/// <summary>
		/// One lookup table per class, built from the Java class name and this managed type; every
		/// constructor, field access and method call below resolves the Java class and its members
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/scroll/DefaultScrollHandle", typeof (DefaultScrollHandle));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/class[@name='DefaultScrollHandle']/field[@name='textView']"
		[Register ("textView")]
		protected unsafe global::Android.Widget.TextView TextView {
			get {
				// The id joins the Java field name and its JNI type descriptor with a dot; a
				// descriptor that does not match the Java field's declared type makes the JNI
				// field lookup fail at run time.
				const string __id = "textView.Landroid/widget/TextView;";
				// Reading an object field through JNI yields a local reference that must be
				// released, which the next line arranges.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands that local reference to the wrapper lookup, which takes
				// ownership of it, so the getter leaves no JNI local reference behind.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "textView.Landroid/widget/TextView;";
				// A separate local reference to the value's Java object is made so the field store
				// does not depend on the lifetime of the managed wrapper's own handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Freed in finally so the reference is released even when the field store
					// throws; JNI local references are limited, so each one created here has to be
					// deleted.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw JNI class handle for DefaultScrollHandle, taken from the shared lookup table; new
		/// hides the base type's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-type code this class's lookup table, so members inherited from
			// RelativeLayout resolve against the DefaultScrollHandle Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the runtime which Java class and which managed
			// type this wrapper layer stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes over the passed JNI reference.
		/// </summary>
		protected DefaultScrollHandle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The signature means one android.content.Context argument and a void return, matching the
		/// Java constructor that takes only a Context.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DefaultScrollHandle (global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack, which is enough because both JNI calls
				// that read it finish before the constructor returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference (IntPtr.Zero) rather than
				// failing on the managed side.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passing GetType() lets the creation step see the actual runtime type, which
				// differs from DefaultScrollHandle when a managed subclass is being constructed.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Binds the new Java object to this wrapper, which takes over its local reference;
				// FinishCreateInstance then completes construction with the same arguments and
				// signature.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the JNI calls have used its handle, so
				// a collection cannot release that Java object partway through.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// The signature adds a Java boolean (Z) after the Context; inverted is handed straight to
		/// the Java constructor with no check here.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Z)V", "")]
		public unsafe DefaultScrollHandle (global::Android.Content.Context? context, bool inverted)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (inverted);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Z)V", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached callback delegate; the static field keeps it alive while Java may call into it,
		/// and it is created only on first request.
		/// </summary>
		static Delegate? cb_destroyLayout_DestroyLayout_V;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this getter by the name given in DestroyLayout's Register attribute
		/// and uses the returned delegate as the native implementation Java calls.
		/// </summary>
		static Delegate GetDestroyLayoutHandler ()
		{
			// If two threads race here, each builds a delegate to the same n_DestroyLayout, so
			// either stored result behaves the same.
			if (cb_destroyLayout_DestroyLayout_V == null)
				cb_destroyLayout_DestroyLayout_V = new _JniMarshal_PP_V (n_DestroyLayout);
			return cb_destroyLayout_DestroyLayout_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_DestroyLayout (IntPtr jnienv, IntPtr native__this)
		{
			// When the call environment cannot be set up, the method returns without touching the
			// managed object.
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				// DoNotTransfer because the this reference belongs to the JNI caller; the lookup
				// only finds or creates the managed wrapper for it.
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A virtual call, so a managed subclass override runs here instead of the
				// Java-bound base method.
				__this.DestroyLayout ();
			} catch (global::System.Exception __e) {
				// A managed exception is reported through the runtime instead of unwinding across
				// the JNI boundary into Java frames.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				// Closes the environment opened by BeginMarshalMethod on both the normal and the
				// exception path.
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("destroyLayout", "()V", "GetDestroyLayoutHandler")]
		public virtual unsafe void DestroyLayout ()
		{
			// No parameters, so the argument pointer is null; the call runs on the Java object
			// bound to this wrapper.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("destroyLayout.()V", this, null);
		}

		static Delegate? cb_hide_Hide_V;
#pragma warning disable 0169
		static Delegate GetHideHandler ()
		{
			if (cb_hide_Hide_V == null)
				cb_hide_Hide_V = new _JniMarshal_PP_V (n_Hide);
			return cb_hide_Hide_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Hide (IntPtr jnienv, IntPtr native__this)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Hide ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("hide", "()V", "GetHideHandler")]
		public virtual unsafe void Hide ()
		{
			// Same pattern as DestroyLayout: a no-argument void Java method invoked on the bound
			// object.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hide.()V", this, null);
		}

		static Delegate? cb_hideDelayed_HideDelayed_V;
#pragma warning disable 0169
		static Delegate GetHideDelayedHandler ()
		{
			if (cb_hideDelayed_HideDelayed_V == null)
				cb_hideDelayed_HideDelayed_V = new _JniMarshal_PP_V (n_HideDelayed);
			return cb_hideDelayed_HideDelayed_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_HideDelayed (IntPtr jnienv, IntPtr native__this)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.HideDelayed ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("hideDelayed", "()V", "GetHideDelayedHandler")]
		public virtual unsafe void HideDelayed ()
		{
			// Same no-argument pattern; whatever delay is applied happens on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hideDelayed.()V", this, null);
		}

		static Delegate? cb_setPageNum_SetPageNum_I_V;
#pragma warning disable 0169
		static Delegate GetSetPageNum_IHandler ()
		{
			// The delegate type has to match n_SetPageNum_I exactly: environment pointer, this
			// pointer, an int, and no return value.
			if (cb_setPageNum_SetPageNum_I_V == null)
				cb_setPageNum_SetPageNum_I_V = new _JniMarshal_PPI_V (n_SetPageNum_I);
			return cb_setPageNum_SetPageNum_I_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetPageNum_I (IntPtr jnienv, IntPtr native__this, int pageNum)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The int arrives as a plain JNI int and reaches SetPageNum unchanged, with no
				// range check.
				__this.SetPageNum (pageNum);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setPageNum", "(I)V", "GetSetPageNum_IHandler")]
		public virtual unsafe void SetPageNum (int pageNum)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The (I)V signature takes one Java int, so pageNum crosses as-is; for example 3
			// arrives in Java as 3, and negative or out-of-range pages are not rejected here.
			__args [0] = new JniArgumentValue (pageNum);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPageNum.(I)V", this, __args);
		}

		static Delegate? cb_setScroll_SetScroll_F_V;
#pragma warning disable 0169
		static Delegate GetSetScroll_FHandler ()
		{
			if (cb_setScroll_SetScroll_F_V == null)
				cb_setScroll_SetScroll_F_V = new _JniMarshal_PPF_V (n_SetScroll_F);
			return cb_setScroll_SetScroll_F_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetScroll_F (IntPtr jnienv, IntPtr native__this, float position)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The float from Java is passed through unchanged to the virtual SetScroll.
				__this.SetScroll (position);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setScroll", "(F)V", "GetSetScroll_FHandler")]
		public virtual unsafe void SetScroll (float position)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The (F)V signature takes a Java float; position is forwarded without clamping, so
			// any range rule lives in the Java method.
			__args [0] = new JniArgumentValue (position);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setScroll.(F)V", this, __args);
		}

		static Delegate? cb_setTextColor_SetTextColor_I_V;
#pragma warning disable 0169
		static Delegate GetSetTextColor_IHandler ()
		{
			if (cb_setTextColor_SetTextColor_I_V == null)
				cb_setTextColor_SetTextColor_I_V = new _JniMarshal_PPI_V (n_SetTextColor_I);
			return cb_setTextColor_SetTextColor_I_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetTextColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetTextColor (color);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setTextColor", "(I)V", "GetSetTextColor_IHandler")]
		public virtual unsafe void SetTextColor (int color)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			// The colour is forwarded as a raw Java int with no conversion on this side.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextColor.(I)V", this, __args);
		}

		static Delegate? cb_setTextSize_SetTextSize_I_V;
#pragma warning disable 0169
		static Delegate GetSetTextSize_IHandler ()
		{
			if (cb_setTextSize_SetTextSize_I_V == null)
				cb_setTextSize_SetTextSize_I_V = new _JniMarshal_PPI_V (n_SetTextSize_I);
			return cb_setTextSize_SetTextSize_I_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetTextSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetTextSize (size);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setTextSize", "(I)V", "GetSetTextSize_IHandler")]
		public virtual unsafe void SetTextSize (int size)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (size);
			// size goes to Java as an int; its unit is whatever the Java setTextSize applies.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextSize.(I)V", this, __args);
		}

		static Delegate? cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
#pragma warning disable 0169
		static Delegate GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler ()
		{
			if (cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ == null)
				cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ = new _JniMarshal_PPL_V (n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_);
			return cb_setupLayout_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_SetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pdfView)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The PDFView argument is looked up without taking over its reference, which the
				// JNI caller owns; a null Java argument still yields null here despite the
				// null-forgiving operator.
				global::Com.Github.Evdalix.Pdfviewer.PDFView pdfView = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.PDFView> (native_pdfView, JniHandleOwnership.DoNotTransfer)!;
				__this.SetupLayout (pdfView);
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setupLayout", "(Lcom/github/evdalix/pdfviewer/PDFView;)V", "GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler")]
		public virtual unsafe void SetupLayout (global::Com.Github.Evdalix.Pdfviewer.PDFView? pdfView)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null pdfView reaches Java as a null reference, so any null handling is left to
				// the Java method.
				__args [0] = new JniArgumentValue (pdfView == null ? IntPtr.Zero : ((global::Java.Lang.Object) pdfView).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setupLayout.(Lcom/github/evdalix/pdfviewer/PDFView;)V", this, __args);
			} finally {
				// Keeps the PDFView wrapper reachable until the JNI call has used its handle.
				GC.KeepAlive (pdfView);
			}
		}

		static Delegate? cb_show_Show_V;
#pragma warning disable 0169
		static Delegate GetShowHandler ()
		{
			if (cb_show_Show_V == null)
				cb_show_Show_V = new _JniMarshal_PP_V (n_Show);
			return cb_show_Show_V;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Show ();
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("show.()V", this, null);
		}

		static Delegate? cb_shown_Shown_Z;
#pragma warning disable 0169
		static Delegate GetShownHandler ()
		{
			if (cb_shown_Shown_Z == null)
				cb_shown_Shown_Z = new _JniMarshal_PP_B (n_Shown);
			return cb_shown_Shown_Z;
		}

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static sbyte n_Shown (IntPtr jnienv, IntPtr native__this)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return 0;
			try {
				global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Scroll.DefaultScrollHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				bool __ret = __this.Shown ();
				// JNI booleans are single bytes, so the managed bool is sent back as 1 for true
				// and 0 for false.
				return __ret ? (sbyte) 1 : (sbyte) 0;
			} catch (global::System.Exception __e) {
				__runtime.OnUserUnhandledException (ref __envp, __e);
				// After an exception Java still needs a return value, so false (0) is returned.
				return 0;
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("shown", "()Z", "GetShownHandler")]
		public virtual unsafe bool Shown ()
		{
			// Returns the Java shown() result directly; this wrapper keeps no visibility state of
			// its own.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("shown.()Z", this, null);
		}

	}
}
