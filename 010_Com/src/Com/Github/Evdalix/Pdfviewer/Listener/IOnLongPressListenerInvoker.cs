/*
 * Links the Java OnLongPressListener callback, which takes a MotionEvent, with .NET.
 * IOnLongPressListenerInvoker wraps a Java listener and sends managed OnLongPress calls to it
 * through JNI, keeping the event's peer alive for the duration of the call. Its static n_ method
 * is the reverse path, resolving peers for an incoming Java call. IOnLongPressListenerImplementor
 * forwards each callback to its Handler as a LongPressEventArgs, with the stored sender.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Carries the MotionEvent from one long press; it can be null when Java passed null, since
/// OnLongPress forwards it without a check.
/// </summary>
public class LongPressEventArgs(Android.Views.MotionEvent p0) : EventArgs {
	private Android.Views.MotionEvent p0 = p0;

	public Android.Views.MotionEvent P0 => p0;
}

[Register ("com/github/evdalix/pdfviewer/listener/OnLongPressListener", DoNotGenerateAcw=true)]
internal class IOnLongPressListenerInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener {

	/// <summary>
	/// Handle of the Java interface class, read from the shared peer-members field.
	/// </summary>
	static IntPtr java_class_ref {
		get {
			return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing JNI handle; transfer decides whether the base class takes ownership of it.
	/// </summary>
	public IOnLongPressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb_onLongPress_OnLongPress_Landroid_view_MotionEvent__V;

#pragma warning disable 0169
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnLongPress_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// When marshalling cannot begin, the method returns before any peer lookup.
		if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __e, out var __r))
			return;

		try {
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer means the MotionEvent reference still belongs to the Java caller, so
			// the resolved peer does not take ownership of it.
			global::Android.Views.MotionEvent? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this!.OnLongPress (p0);
		} catch (global::System.Exception __ex) {
			__r.OnUserUnhandledException (ref __e, __ex);
		} finally {
			// Always closes the scope opened by BeginMarshalMethod, including after an exception
			// was reported just above.
			JniEnvironment.EndMarshalMethod (ref __e);
		}
	}
#pragma warning restore 0169

	public unsafe void OnLongPress (global::Android.Views.MotionEvent? p0)
	{
		try {
			// One MotionEvent argument and a void result, matching the single slot allocated
			// below.
			const string __id = "onLongPress.(Landroid/view/MotionEvent;)V";
			JniArgumentValue* __w = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object reads the handle from the base type, and a null event
			// becomes a null JNI reference.
			__w [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members_com_github_evdalix_pdfviewer_listener_OnLongPressListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
		} finally {
			// Holds the MotionEvent's managed peer alive until the Java method has returned.
			global::System.GC.KeepAlive (p0);
		}
	}

	static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnLongPressListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnLongPressListener", typeof (IOnLongPressListenerInvoker));
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnLongPressListenerImplementor")]
internal sealed class IOnLongPressListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLongPressListener {
	object sender;

	public unsafe IOnLongPressListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Builds the Java side with the no-argument constructor and takes over its local reference
		// through TransferLocalRef.
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		// Stored last, after the Java peer exists; each event raised later uses it as sender.
		this.sender = sender;
	}

	public System.EventHandler<LongPressEventArgs>? Handler;
	public void OnLongPress (global::Android.Views.MotionEvent? p0)
	{
		var __h = Handler;
		if (__h is not null)
			__h (sender, new LongPressEventArgs (p0));
	}

	internal static bool __IsEmpty (IOnLongPressListenerImplementor value)
	{
		// True when no handler is set, so OnLongPress would raise nothing.
		return value.Handler is null;
	}
}
