/*
 * Wraps a Java PageSizeCalculator, built from a FitPolicy, two original maximum page sizes, a view
 * size and a fitEachPage flag. Calculate maps one page Size to a scaled SizeF, and the two
 * properties read the optimal maximum-width and maximum-height page sizes. Every one of these
 * calls crosses into Java through the static _members description. Each of the three has a cached
 * callback delegate and a handler getter, so when Java calls one on an object whose managed type
 * overrides it, the matching n_… method wraps the handles and runs the managed member. The
 * constructor creates and binds the Java object, and the other members need it to have done so.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Util
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']"
    [global::Android.Runtime.Register("com/github/evdalix/pdfviewer/util/PageSizeCalculator", DoNotGenerateAcw=true)]
    public class PageSizeCalculator : global::Java.Lang.Object
    {

        /// <summary>
        /// JNI handle of the Java class, looked up on each read through _members; ThresholdClass
        /// returns it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Cached delegate for the getOptimalMaxHeightPageSize callback; it stays null until its
        /// handler getter first runs.
        /// </summary>
        static Delegate cb_getOptimalMaxHeightPageSize;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the OptimalMaxHeightPageSize getter names this method; it
		/// builds the delegate only once.
		/// </summary>
		static Delegate GetGetOptimalMaxHeightPageSizeHandler ()
		{
			if (cb_getOptimalMaxHeightPageSize == null)
				cb_getOptimalMaxHeightPageSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptimalMaxHeightPageSize);
			return cb_getOptimalMaxHeightPageSize;
		}

		/// <summary>
		/// Runs when Java calls getOptimalMaxHeightPageSize on this managed type. It wraps the
		/// receiver without taking ownership and returns the managed property value to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetOptimalMaxHeightPageSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OptimalMaxHeightPageSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getOptimalMaxWidthPageSize callback; it stays null until first
		/// requested.
		/// </summary>
		static Delegate cb_getOptimalMaxWidthPageSize;
#pragma warning disable 0169
		/// <summary>
		/// Called by the runtime through the name given in the OptimalMaxWidthPageSize Register
		/// attribute; it creates the delegate once and reuses it after that.
		/// </summary>
		static Delegate GetGetOptimalMaxWidthPageSizeHandler ()
		{
			if (cb_getOptimalMaxWidthPageSize == null)
				cb_getOptimalMaxWidthPageSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptimalMaxWidthPageSize);
			return cb_getOptimalMaxWidthPageSize;
		}

		/// <summary>
		/// Java-to-managed entry for getOptimalMaxWidthPageSize. It reads the managed property and
		/// passes the SizeF back as a local JNI reference.
		/// </summary>
		static IntPtr n_GetOptimalMaxWidthPageSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OptimalMaxWidthPageSize);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the calculate callback; it stays null until first requested.
		/// </summary>
		static Delegate cb_calculate_Lcom_shockwave_pdfium_util_Size_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Calculate names this getter.
		/// </summary>
		static Delegate GetCalculate_Lcom_shockwave_pdfium_util_Size_Handler ()
		{
			if (cb_calculate_Lcom_shockwave_pdfium_util_Size_ == null)
				cb_calculate_Lcom_shockwave_pdfium_util_Size_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Calculate_Lcom_shockwave_pdfium_util_Size_);
			return cb_calculate_Lcom_shockwave_pdfium_util_Size_;
		}

		/// <summary>
		/// Runs when Java calls calculate on this managed type. The receiver and pageSize handles
		/// are wrapped without taking ownership because Java still owns them, and the managed
		/// result is returned as a new local reference.
		/// </summary>
		static IntPtr n_Calculate_Lcom_shockwave_pdfium_util_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pageSize)
		{
			global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Util.PageSizeCalculator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Shockwave.Pdfium.Util.Size pageSize = global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.Size> (native_pageSize, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Calculate (pageSize));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Static description of the Java class by JNI name. Every method, property and constructor
		/// here resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/github/evdalix/pdfviewer/util/PageSizeCalculator", typeof (PageSizeCalculator));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without constructing a Java object; transfer decides
		/// whether this wrapper owns the reference.
		/// </summary>
		protected PageSizeCalculator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']/method[@name='calculate' and count(parameter)=1 and parameter[1][@type='com.shockwave.pdfium.util.Size']]"
		[Register ("calculate", "(Lcom/shockwave/pdfium/util/Size;)Lcom/shockwave/pdfium/util/SizeF;", "GetCalculate_Lcom_shockwave_pdfium_util_Size_Handler")]
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF Calculate (global::Com.Shockwave.Pdfium.Util.Size pageSize)
		{
			// Name and JNI signature, a Size argument and a SizeF result, which must match the
			// Java method exactly.
			const string __id = "calculate.(Lcom/shockwave/pdfium/util/Size;)Lcom/shockwave/pdfium/util/SizeF;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null pageSize goes to Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((pageSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pageSize).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The wrapper takes the returned local reference and becomes responsible for
				// releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps pageSize alive until Java has returned, so its handle stays valid during
				// the call.
				global::System.GC.KeepAlive (pageSize);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']/method[@name='getOptimalMaxHeightPageSize' and count(parameter)=0]"
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF OptimalMaxHeightPageSize {
			// This Register attribute links the getter to getOptimalMaxHeightPageSize and to the
			// handler above, so Java calls to it can reach a managed override.
			[Register ("getOptimalMaxHeightPageSize", "()Lcom/shockwave/pdfium/util/SizeF;", "GetGetOptimalMaxHeightPageSizeHandler")]
			get {
				const string __id = "getOptimalMaxHeightPageSize.()Lcom/shockwave/pdfium/util/SizeF;";
				try {
					// Passes null arguments because the Java getter takes no parameters; each read
					// makes a new call to Java and creates no cache.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']/method[@name='getOptimalMaxWidthPageSize' and count(parameter)=0]"
		public virtual unsafe global::Com.Shockwave.Pdfium.Util.SizeF OptimalMaxWidthPageSize {
			// Links this getter to getOptimalMaxWidthPageSize and its callback handler.
			[Register ("getOptimalMaxWidthPageSize", "()Lcom/shockwave/pdfium/util/SizeF;", "GetGetOptimalMaxWidthPageSizeHandler")]
			get {
				const string __id = "getOptimalMaxWidthPageSize.()Lcom/shockwave/pdfium/util/SizeF;";
				try {
					// Makes a new call to Java on each read, with no arguments; the returned local
					// reference is handed to the wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Shockwave.Pdfium.Util.SizeF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.util']/class[@name='PageSizeCalculator']/constructor[@name='PageSizeCalculator' and count(parameter)=5 and parameter[1][@type='com.github.evdalix.pdfviewer.util.FitPolicy'] and parameter[2][@type='com.shockwave.pdfium.util.Size'] and parameter[3][@type='com.shockwave.pdfium.util.Size'] and parameter[4][@type='com.shockwave.pdfium.util.Size'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(Lcom/github/evdalix/pdfviewer/util/FitPolicy;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Z)V", "")]
		public unsafe PageSizeCalculator (global::Com.Github.Evdalix.Pdfviewer.Util.FitPolicy fitPolicy, global::Com.Shockwave.Pdfium.Util.Size originalMaxWidthPageSize, global::Com.Shockwave.Pdfium.Util.Size originalMaxHeightPageSize, global::Com.Shockwave.Pdfium.Util.Size viewSize, bool fitEachPage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the wrapper is already bound to a Java object, so creation is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// Each reference argument that is null is sent as a zero handle.
				__args [0] = new JniArgumentValue ((fitPolicy == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fitPolicy).Handle);
				__args [1] = new JniArgumentValue ((originalMaxWidthPageSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) originalMaxWidthPageSize).Handle);
				__args [2] = new JniArgumentValue ((originalMaxHeightPageSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) originalMaxHeightPageSize).Handle);
				__args [3] = new JniArgumentValue ((viewSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewSize).Handle);
				// fitEachPage is passed as a JNI boolean value, with no handle and nothing to keep
				// alive.
				__args [4] = new JniArgumentValue (fitEachPage);
				// StartCreateInstance makes the Java object for the runtime type, SetHandle binds
				// it, and FinishCreateInstance completes construction with the same five-argument
				// signature; the three steps must run in this order.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/github/evdalix/pdfviewer/util/FitPolicy;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/github/evdalix/pdfviewer/util/FitPolicy;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Lcom/shockwave/pdfium/util/Size;Z)V", this, __args);
			} finally {
				// Keeps the four reference arguments reachable until construction has finished, so
				// their handles stay valid while Java reads them.
				global::System.GC.KeepAlive (fitPolicy);
				global::System.GC.KeepAlive (originalMaxWidthPageSize);
				global::System.GC.KeepAlive (originalMaxHeightPageSize);
				global::System.GC.KeepAlive (viewSize);
			}
		}

	}
}
