/*
 * Connects the PDF viewer's Java link handling to .NET in both directions. The invoker wraps any
 * Java object that implements the LinkHandler interface, so managed code can call handleLinkEvent
 * on it. DefaultLinkHandler wraps the Java class of that name, which is built around a PDFView. In
 * each type, HandleLinkEvent passes the event's handle into Java, and a static n_ callback lets
 * Java call into managed code. That callback turns the Java references back into managed objects
 * and calls HandleLinkEvent. The delegate behind each callback is created on its first lookup and
 * then reused.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Link {
	/// <summary>
	/// Registered under the interface's Java name. It is used when a Java object is known only as a
	/// LinkHandler and has no managed class of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/link/LinkHandler", DoNotGenerateAcw=true)]
	internal class ILinkHandlerInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler {

		/// <summary>
		/// Peer-member table for the Java interface. The class handle, the threshold values and the
		/// interface call all resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members_com_github_evdalix_pdfviewer_link_LinkHandler = new XAPeerMembers ("com/github/evdalix/pdfviewer/link/LinkHandler", typeof (ILinkHandlerInvoker));

		/// <summary>
		/// Holds the callback delegate once it is created, so it stays reachable while native code
		/// can call it.
		/// </summary>
		static Delegate? cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;

		static IntPtr java_class_ref {
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_github_evdalix_pdfviewer_link_LinkHandler.ManagedPeerType; }
		}

		/// <summary>
		/// Public so the runtime can wrap an existing Java handle. No new Java object is made.
		/// </summary>
		public ILinkHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returns the callback for the interface method. Its delegate shape takes the environment,
		/// the instance and the event reference, and returns nothing.
		/// </summary>
		private static Delegate GetHandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler () => cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_
								  ??= new _JniMarshal_PPL_V (n_HandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);

		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_HandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;

			try {
				// Resolves the instance through the interface type, so whichever managed object is
				// bound to the Java reference handles the event. Java keeps ownership of both
				// references.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.HandleLinkEvent (p0);
			} catch (global::System.Exception __e) {
				// Exceptions are handed to the runtime instead of crossing the JNI boundary. Java
				// then returns from the call with no result.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		public unsafe void HandleLinkEvent (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null event is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Uses the abstract-method call because the invoker has only the interface method
				// to dispatch to.
				_members_com_github_evdalix_pdfviewer_link_LinkHandler.InstanceMethods.InvokeAbstractVoidMethod ("handleLinkEvent.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", this, __args);
			} finally {
				// Keeps the event wrapper reachable until Java has finished with its handle.
				GC.KeepAlive (p0);
			}
		}
	}

	/// <summary>
	/// Binds the Java DefaultLinkHandler class. A managed subclass can override HandleLinkEvent and
	/// be reached from Java through the registered callback.
	/// </summary>
	[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/link/DefaultLinkHandler", DoNotGenerateAcw=true)]
	public class DefaultLinkHandler : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Link.ILinkHandler {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/github/evdalix/pdfviewer/link/DefaultLinkHandler", typeof (DefaultLinkHandler));

		static Delegate? cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, using the given transfer mode. No constructor
		/// runs on the Java side.
		/// </summary>
		protected DefaultLinkHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.evdalix.pdfviewer.link']/class[@name='DefaultLinkHandler']/constructor[@name='DefaultLinkHandler' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.PDFView']]"
		[Register (".ctor", "(Lcom/github/evdalix/pdfviewer/PDFView;)V", "")]
		public unsafe DefaultLinkHandler (global::Com.Github.Evdalix.Pdfviewer.PDFView pdfView)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The view is passed by its Java handle, and a null view becomes a null Java
				// reference.
				__args [0] = new JniArgumentValue ((pdfView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pdfView).Handle);
				// The Java object is created for this runtime type and bound to this peer before
				// the constructor runs with the view. That way, calls into managed code made
				// during construction can find the peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/github/evdalix/pdfviewer/PDFView;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("(Lcom/github/evdalix/pdfviewer/PDFView;)V", this, __args);
			} finally {
				// Keeps the view wrapper reachable until the constructor call has used its handle.
				GC.KeepAlive (pdfView);
			}
		}

		private static Delegate GetHandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler () => cb_handleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_
								  ??= new _JniMarshal_PPL_V (n_HandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_);
		[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
		static void n_HandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __envp, out var __runtime))
				return;

			try {
				// Resolves the peer as DefaultLinkHandler and calls the virtual HandleLinkEvent,
				// so a managed override handles the tap.
				var __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Link.DefaultLinkHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var e = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent> (native_e, JniHandleOwnership.DoNotTransfer);
				__this.HandleLinkEvent (e);
			} catch (global::System.Exception __e) {
				// Exceptions are handed to the runtime rather than thrown into Java.
				__runtime.OnUserUnhandledException (ref __envp, __e);
			} finally {
				JniEnvironment.EndMarshalMethod (ref __envp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.link']/class[@name='DefaultLinkHandler']/method[@name='handleLinkEvent' and count(parameter)=1 and parameter[1][@type='com.github.evdalix.pdfviewer.model.LinkTapEvent']]"
		[Register ("handleLinkEvent", "(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", "GetHandleLinkEvent_Lcom_github_evdalix_pdfviewer_model_LinkTapEvent_Handler")]
		public virtual unsafe void HandleLinkEvent (global::Com.Github.Evdalix.Pdfviewer.Model.LinkTapEvent e)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Calls Java handleLinkEvent, whose descriptor takes one LinkTapEvent and returns
				// void.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("handleLinkEvent.(Lcom/github/evdalix/pdfviewer/model/LinkTapEvent;)V", this, __args);
			} finally {
				// Keeps the event wrapper reachable until the Java call returns.
				GC.KeepAlive (e);
			}
		}

	}
}
