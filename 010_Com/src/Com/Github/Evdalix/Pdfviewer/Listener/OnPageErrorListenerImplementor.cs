/*
 * Bridges the Java page-error callback to a .NET event: Java calls OnPageError on this peer, which
 * packs the page number and Throwable into PageErrorEventArgs and raises Handler with the sender
 * kept from construction. __IsEmpty returns true while no delegate is attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Event data for one onPageError call. P0 is the page, P1 the Throwable that the Java listener received.
/// </summary>
public class PageErrorEventArgs(int p0, Java.Lang.Throwable p1) : EventArgs {
	private int p0 = p0;

	private Java.Lang.Throwable p1 = p1;

	public int P0 => p0;
	public Java.Lang.Throwable P1 => p1;
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnPageErrorListenerImplementor")]
internal sealed class IOnPageErrorListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageErrorListener {
	object sender;

	public unsafe IOnPageErrorListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		// The no-argument Java constructor "()V" is started, its local reference is handed to this
		// object to own, and creation is then finished with this as the instance.
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	public System.EventHandler<PageErrorEventArgs>? Handler;
	/// <summary>
	/// p1 is nullable here while PageErrorEventArgs.P1 is declared non-nullable, so a null
	/// Throwable from Java reaches handlers unchanged.
	/// </summary>
	public void OnPageError (int p0, global::Java.Lang.Throwable? p1)
	{
		var __h = Handler;
		if (__h is not null)
			__h (sender, new PageErrorEventArgs (p0, p1));
	}

	internal static bool __IsEmpty (IOnPageErrorListenerImplementor value)
	{
		return value.Handler is null;
	}
}
