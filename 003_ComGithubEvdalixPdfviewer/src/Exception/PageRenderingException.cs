/*
 * Wraps a Java exception type that records which page failed to render, exposing its constructor
 * and page getter to managed code. Every handle and method call goes through the shared _members
 * lookup, which is bound to the Java class name. Managed construction creates the Java object over
 * JNI, while the protected handle constructor wraps a Java instance that already exists; Java can
 * call back into an overriding Page through n_GetPage.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']"
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/exception/PageRenderingException", DoNotGenerateAcw=true)]
	public class PageRenderingException : global::Java.Lang.Exception {


		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes ownership of
		/// javaReference.
		/// </summary>
		protected PageRenderingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']/constructor[@name='PageRenderingException' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(ILjava/lang/Throwable;)V", "")]
		public unsafe PageRenderingException (int page, global::Java.Lang.Throwable cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so creating
			// another would leave two Java instances.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (page);
				// A null cause reaches Java as a null reference (IntPtr.Zero).
				__args [1] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/Throwable;)V", ((object) this).GetType (), __args);
				// The new local reference is bound to this peer before FinishCreateInstance runs
				// the (int, Throwable) constructor on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/Throwable;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_getPage;
#pragma warning disable 0169
		static Delegate GetGetPageHandler ()
		{
			// The delegate is built once and cached, so later lookups return the same instance.
			if (cb_getPage == null)
				cb_getPage = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetPage);
			return cb_getPage;
		}

		/// <summary>
		/// Java calls this for getPage on a managed subclass; it finds the managed peer for
		/// native__this without taking ownership and returns its Page.
		/// </summary>
		static int n_GetPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Evdalix.Pdfviewer.Exception.PageRenderingException __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Exception.PageRenderingException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Page;
		}
#pragma warning restore 0169

		public virtual unsafe int Page {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.exception']/class[@name='PageRenderingException']/method[@name='getPage' and count(parameter)=0]"
			[Register ("getPage", "()I", "GetGetPageHandler")]
			get {
				try {
					// Dispatches virtually through JNI, so a Java-side override of getPage is
					// honored.
					int __ret =  _members.InstanceMethods.InvokeVirtualInt32Method ("getPage.()I", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/exception/PageRenderingException", typeof (PageRenderingException));
	}
}
