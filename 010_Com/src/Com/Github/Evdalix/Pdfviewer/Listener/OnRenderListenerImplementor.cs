/*
 * Bridges the Java initial-render callback to a .NET event: Java calls OnInitiallyRendered on this
 * peer, which wraps its single int in RenderEventArgs and raises Handler with the sender captured
 * at construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Event data for one onInitiallyRendered call. P0 is the page count.
/// </summary>
public class RenderEventArgs(int p0) : EventArgs {
	private int p0 = p0;

	public int P0 => p0;
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnRenderListenerImplementor")]
internal sealed class IOnRenderListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnRenderListener {
	object sender;

	public unsafe IOnRenderListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// An existing handle means the Java side already created this peer, so no new Java
		// instance is made and sender stays unset.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	public System.EventHandler<RenderEventArgs>? Handler;
	public void OnInitiallyRendered (int p0)
	{
		var __h = Handler;
		// Handler is read once above so the check and the call use the same delegate.
		if (__h is not null)
			__h (sender, new RenderEventArgs (p0));
	}

	internal static bool __IsEmpty (IOnRenderListenerImplementor value)
	{
		return value.Handler is null;
	}
}
