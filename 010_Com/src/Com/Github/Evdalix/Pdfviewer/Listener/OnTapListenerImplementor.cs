/*
 * Turns a Java tap callback into a .NET event. The listener passes each OnTap to its Handler
 * delegate along with a sender and a TapEventArgs. It then returns whatever Handled value the
 * handler left.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Java.Interop;
using Android.Runtime;
using Android.Views;
using Com.Github.Evdalix.Pdfviewer.Listener;
namespace Com.Github.Evdalix.Pdfviewer.Listener {
	public class TapEventArgs : EventArgs {
		private bool handled;
		private Android.Views.MotionEvent p0;

		public bool Handled {
			get { return handled; }
			set { handled = value; }
		}

		public TapEventArgs (bool handled, Android.Views.MotionEvent p0)
		{
			this.handled = handled;
			this.p0 = p0;
		}

		public Android.Views.MotionEvent P0 {
			get { return p0; }
		}
	}

	[Register ("mono/com/github/evdalix/pdfviewer/listener/OnTapListenerImplementor")]
	internal sealed class IOnTapListenerImplementor : global::Java.Lang.Object, global::Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListener
	{
		object sender;

		public unsafe IOnTapListenerImplementor (object sender)
			: base ((global::System.IntPtr)0, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;


			// Creates the Java counterpart with its no-argument constructor and binds it before
			// the sender is stored.
			var __jniObject = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__jniObject.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);


			this.sender = sender;
		}

		public EventHandler<Listener.TapEventArgs> Handler;

		public bool OnTap (Android.Views.MotionEvent p0)
		{
			var __h = Handler;
			// With no handler attached, the tap returns false, meaning it was not handled.
			if (__h == null)
				return default(bool);

			// Handled starts as true. A handler sets it to false to report that the tap was not
			// used, and that value becomes OnTap's return.
			var __e = new Com.Github.Evdalix.Pdfviewer.Listener.TapEventArgs (true, p0);
			__h (sender, __e);
			return __e.Handled;
		}

		internal static bool __IsEmpty (IOnTapListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
