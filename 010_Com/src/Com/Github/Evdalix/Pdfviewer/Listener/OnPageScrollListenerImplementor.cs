/*
 * Bridges the Java page-scroll callback to a .NET event: Java calls OnPageScrolled on this peer,
 * which wraps the page and the float offset in PageScrollEventArgs and raises Handler with the
 * sender given to the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Listener;

/// <summary>
/// Event data for one onPageScrolled call. P0 is the page, P1 the position offset.
/// </summary>
public class PageScrollEventArgs(int p0, float p1) : EventArgs {
	private int p0 = p0;

	private float p1 = p1;

	public int P0 => p0;
	public float P1 => p1;
}

[global::Android.Runtime.Register ("mono/com/github/evdalix/pdfviewer/listener/OnPageScrollListenerImplementor")]
internal sealed class IOnPageScrollListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnPageScrollListener {
	object sender;

	public unsafe IOnPageScrollListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// When a Java object already exists for this peer, construction returns early without
		// creating another one or storing sender.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;
		var __ref = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__ref.Handle, JniHandleOwnership.TransferLocalRef);
		JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
		this.sender = sender;
	}

	public System.EventHandler<PageScrollEventArgs>? Handler;
	public void OnPageScrolled (int p0, float p1)
	{
		// A local copy of Handler avoids invoking a delegate that another thread cleared after the
		// null check.
		var __h = Handler;
		if (__h is not null)
			__h (sender, new PageScrollEventArgs (p0, p1));
	}

	internal static bool __IsEmpty (IOnPageScrollListenerImplementor value)
	{
		// True only when no delegate is attached; a subscribed handler makes it false.
		return value.Handler is null;
	}
}
