/*
 * Exposes the Java callback io/branch/referral/NetworkCallback to .NET, so a managed object can
 * receive a ServerResponse.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace IO.Branch.Referral {

	[global::Android.Runtime.Register ("io/branch/referral/NetworkCallback", "", "IO.Branch.Referral.INetworkCallbackInvoker")]
	public interface INetworkCallback : global::Android.Runtime.IJavaObject, IDisposable {
		/// <summary>
		/// Binds Finished to the Java method that takes a ServerResponse and returns void.
		/// </summary>
		[global::Android.Runtime.Register ("finished", "(Lio/branch/referral/ServerResponse;)V", "GetFinished_Lio_branch_referral_ServerResponse_Handler:IO.Branch.Referral.INetworkCallbackInvoker, Branch-Xamarin-Lib.Droid")]
		void Finished (IO.Branch.Referral.ServerResponse p0);

	}

}
