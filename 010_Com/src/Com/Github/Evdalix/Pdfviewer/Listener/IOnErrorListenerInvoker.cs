/*
 * Connects the Java OnErrorListener callback, which receives a Throwable, with .NET.
 * IOnErrorListenerInvoker forwards managed OnError calls to a wrapped Java listener over JNI. Its
 * static n_ method handles calls coming from Java by resolving the listener and Throwable peers
 * before calling OnError. IOnErrorListenerImplementor is a Java object whose OnError raises its
 * Handler with an ErrorEventArgs carrying the Throwable.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Carries the Throwable from one error callback unchanged; it can be null when Java passed null,
/// because OnError forwards it without a check.
/// </summary>
public class ErrorEventArgs(Java.Lang.Throwable p0) : EventArgs {
	private Java.Lang.Throwable p0 = p0;

	public Java.Lang.Throwable P0 => p0;
}

/// <summary>
/// DoNotGenerateAcw means no new Java class is produced for this type; it only wraps Java objects
/// that already implement OnErrorListener.
/// </summary>
[Register ("com/github/evdalix/pdfviewer/listener/OnErrorListener", DoNotGenerateAcw=true)]
internal class IOnErrorListenerInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener {

	static IntPtr java_class_ref {
		get {
			return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnErrorListener.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing JNI handle; transfer tells the base class whether it now owns that
	/// reference.
	/// </summary>
	public IOnErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb_onError_OnError_Ljava_lang_Throwable__V;

#pragma warning disable 0169
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_OnError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// A false result means the callback does nothing; no peer lookup or dispatch is attempted.
		if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __e, out var __r))
			return;

		try {
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Throwable is forwarded as resolved, null included.
			__this!.OnError (p0);
		} catch (global::System.Exception __ex) {
			__r.OnUserUnhandledException (ref __e, __ex);
		} finally {
			JniEnvironment.EndMarshalMethod (ref __e);
		}
	}
#pragma warning restore 0169

	public unsafe void OnError (global::Java.Lang.Throwable? p0)
	{
		try {
			const string __id = "onError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __w = stackalloc JniArgumentValue [1];
			// A null Throwable goes to Java as a null JNI reference.
			__w [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			_members_com_github_evdalix_pdfviewer_listener_OnErrorListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
		} finally {
			// Runs even if the Java call throws, keeping the Throwable's managed peer alive until
			// JNI is done with its handle.
			global::System.GC.KeepAlive (p0);
		}
	}

	/// <summary>
	/// Built once for the Java interface name that also appears in the Register attribute; every
	/// lookup and invocation above goes through it.
	/// </summary>
	static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnErrorListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnErrorListener", typeof (IOnErrorListenerInvoker));
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnErrorListenerImplementor")]
internal sealed class IOnErrorListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnErrorListener {
	object sender;

	public unsafe IOnErrorListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already present means a Java instance exists, so creation is skipped
		// and sender then stays unassigned.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	/// <summary>
	/// Plain public field: callers set or clear it directly, and a null value makes OnError do
	/// nothing.
	/// </summary>
	public System.EventHandler<ErrorEventArgs>? Handler;
	public void OnError (global::Java.Lang.Throwable? p0)
	{
		var __h = Handler;
		if (__h is not null)
			__h (sender, new ErrorEventArgs (p0));
	}

	internal static bool __IsEmpty (IOnErrorListenerImplementor value)
	{
		// True when nothing is attached, meaning a callback would raise no event.
		return value.Handler is null;
	}
}
