/*
 * Passes the Java OnLoadCompleteListener callback, which takes a single int, between Java and
 * .NET. IOnLoadCompleteListenerInvoker calls the Java loadComplete method on a wrapped listener,
 * and its static n_ method dispatches Java calls to the managed LoadComplete.
 * IOnLoadCompleteListenerImplementor raises its Handler with a LoadCompleteEventArgs for each
 * call, using the object given at construction as sender.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Wraps the int from loadComplete as P0; the value is fixed once constructed.
/// </summary>
public class LoadCompleteEventArgs(int p0) : EventArgs {
	private int p0 = p0;

	public int P0 => p0;
}

[Register ("com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener", DoNotGenerateAcw=true)]
internal class IOnLoadCompleteListenerInvoker : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener {

	static IntPtr java_class_ref {
		get {
			return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType report the Java class and the managed type to the
	/// Java.Lang.Object base, and both come from the shared peer-members field.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.ManagedPeerType; }
	}

	public IOnLoadCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb_loadComplete_LoadComplete_I_V;

#pragma warning disable 0169
	[global::System.Diagnostics.DebuggerDisableUserUnhandledExceptions]
	static void n_LoadComplete_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		if (!JniEnvironment.BeginMarshalMethod (jnienv, out var __e, out var __r))
			return;

		try {
			// Only the listener needs a peer lookup; the int arrives by value and is passed
			// straight through.
			global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener? __this = global::Java.Lang.Object.GetObject<global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.LoadComplete (p0);
		} catch (global::System.Exception __ex) {
			// Exceptions from LoadComplete stop here and go to the runtime's handler rather than
			// crossing into Java.
			__r.OnUserUnhandledException (ref __e, __ex);
		} finally {
			JniEnvironment.EndMarshalMethod (ref __e);
		}
	}
#pragma warning restore 0169

	public unsafe void LoadComplete (int p0)
	{
		// Descriptor (I)V means one int and a void result; the single stack slot below matches it.
		const string __id = "loadComplete.(I)V";
		JniArgumentValue* __w = stackalloc JniArgumentValue [1];
		__w [0] = new JniArgumentValue (p0);
		// No try/finally or KeepAlive is needed, since an int has no managed peer whose handle
		// could be collected during the call.
		_members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __w);
	}

	/// <summary>
	/// Binds this invoker type to the Java interface name, the same name used in the Register
	/// attribute above.
	/// </summary>
	static readonly JniPeerMembers _members_com_github_evdalix_pdfviewer_listener_OnLoadCompleteListener = new XAPeerMembers ("com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener", typeof (IOnLoadCompleteListenerInvoker));
}

/// <summary>
/// Registered under its own mono/ Java name so instances can be passed to Java code as an
/// OnLoadCompleteListener.
/// </summary>
[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnLoadCompleteListenerImplementor")]
internal sealed class IOnLoadCompleteListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnLoadCompleteListener {
	object sender;

	public unsafe IOnLoadCompleteListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// Allocates the Java object with its no-argument constructor and adopts the returned local
		// reference as this peer's handle.
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	public System.EventHandler<LoadCompleteEventArgs>? Handler;
	public void LoadComplete (int p0)
	{
		// The local copy keeps the check and the call on one delegate, so clearing Handler
		// concurrently cannot make the call hit null.
		var __h = Handler;
		if (__h is not null)
			__h (sender, new LoadCompleteEventArgs (p0));
	}

	internal static bool __IsEmpty (IOnLoadCompleteListenerImplementor value)
	{
		return value.Handler is null;
	}
}
