/*
 * Bridges the Java page-change callback to a .NET event: Java calls OnPageChanged on this peer
 * object, which wraps its two ints in PageChangeEventArgs and raises Handler with the sender
 * stored by the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Event data for one onPageChanged call. P0 is the new page, P1 the page count.
/// </summary>
public class PageChangeEventArgs(int p0, int p1) : EventArgs {
	private int p0 = p0;

	private int p1 = p1;

	public int P0 => p0;
	public int P1 => p1;
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnPageChangeListenerImplementor")]
internal sealed class IOnPageChangeListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageChangeListener {
	object sender;

	public unsafe IOnPageChangeListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java instance already backs this peer, so no second one is
		// created; on that path sender is never assigned and events carry a null sender.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	public System.EventHandler<PageChangeEventArgs>? Handler;
	public void OnPageChanged (int p0, int p1)
	{
		// Reading Handler once into a local keeps the null check and the call on the same delegate
		// even if another thread unsubscribes in between.
		var __h = Handler;
		if (__h is not null)
			__h (sender, new PageChangeEventArgs (p0, p1));
	}

	internal static bool __IsEmpty (IOnPageChangeListenerImplementor value)
	{
		return value.Handler is null;
	}
}
