/*
 * Bridges the Java OnDrawListener callback and .NET in both directions. IOnDrawListenerInvoker
 * wraps a Java object that already implements the interface, so a managed OnLayerDrawn call packs
 * the canvas, two floats and an int into JNI arguments and invokes the Java method. Its static n_
 * method is the reverse path: it resolves managed peers for an incoming Java call and dispatches
 * to the managed listener. IOnDrawListenerImplementor is a Java-visible listener that turns each
 * callback into a call of its Handler with a DrawEventArgs holding the same four values.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Holds one callback's four values, copied into private fields at construction and exposed
/// read-only, so a handler cannot replace what later handlers receive.
/// </summary>
public class DrawEventArgs(Android.Graphics.Canvas p0, float p1, float p2, int p3) : EventArgs {
	private Android.Graphics.Canvas p0 = p0;
	private float p1 = p1;
	private float p2 = p2;
	private int p3 = p3;

	public Android.Graphics.Canvas P0 => p0;
	public float P1 => p1;
	public float P2 => p2;
	public int P3 => p3;
}

[Register ("com/github/evdalix/pdfviewer/listener/OnDrawListener", DoNotGenerateAcw=true)]
internal class IOnDrawListenerInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener {

	static IntPtr java_class_ref {
		get {
			return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnDrawListener.ManagedPeerType; }
	}

	public IOnDrawListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb_onLayerDrawn_OnLayerDrawn_Landroid_graphics_Canvas_FFI_V;

#pragma warning disable 0169
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnLayerDrawn_Landroid_graphics_Canvas_FFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1, float p2, int p3)
	{
		// If BeginMarshalMethod refuses, the callback returns without resolving or dispatching
		// anything.
		if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __e, out var __r))
			return;

		try {
			// DoNotTransfer leaves the incoming JNI references with the caller, so the peers
			// looked up here do not take ownership of them.
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this!.OnLayerDrawn (p0, p1, p2, p3);
		} catch (global::System.Exception __ex) {
			// A managed exception is handed to the runtime here instead of unwinding into the
			// native caller, and the finally block then closes the marshal scope on every path.
			__r.OnUserUnhandledException (ref __e, __ex);
		} finally {
			JniEnvironment.EndMarshalMethod (ref __e);
		}
	}
#pragma warning restore 0169

	public unsafe void OnLayerDrawn (global::Android.Graphics.Canvas? p0, float p1, float p2, int p3)
	{
		try {
			// JNI descriptor for a Canvas, two floats and an int, returning void; the four stack
			// slots below follow the same order.
			const string __id = "onLayerDrawn.(Landroid/graphics/Canvas;FFI)V";
			JniArgumentValue* __w = stackalloc JniArgumentValue [4];
			__w [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__w [1] = new JniArgumentValue (p1);
			__w [2] = new JniArgumentValue (p2);
			__w [3] = new JniArgumentValue (p3);
			_members_com_github_evdalix_pdfviewer_listener_OnDrawListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
		} finally {
			// Keeps the managed canvas reachable until the Java call returns, so its handle is not
			// released mid-call.
			global::System.GC.KeepAlive (p0);
		}
	}

	static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnDrawListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnDrawListener", typeof (IOnDrawListenerInvoker));
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnDrawListenerImplementor")]
internal sealed class IOnDrawListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnDrawListener {
	object sender;

	/// <summary>
	/// If the base constructor already left a handle, the early return skips creating a Java
	/// instance and also leaves sender unset.
	/// </summary>
	public unsafe IOnDrawListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Creates the Java peer through its no-argument constructor; TransferLocalRef on the next
		// line hands the returned local reference to this object.
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	public System.EventHandler<DrawEventArgs>? Handler;
	public void OnLayerDrawn (global::Android.Graphics.Canvas? p0, float p1, float p2, int p3)
	{
		// Copied to a local so the null check and the call see the same delegate even if Handler
		// is changed in between.
		var __h = Handler;
		if (__h is not null)
			__h (sender, new DrawEventArgs (p0,p1,p2,p3));
	}

	internal static bool __IsEmpty (IOnDrawListenerImplementor value)
	{
		return value.Handler is null;
	}
}
