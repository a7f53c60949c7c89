/*
 * Wraps a Java exception object so managed code can catch it and read its status code through JNI.
 * StatusCode looks up and caches the Java getStatusCode method ID, then calls it on the wrapped
 * handle. GetGetStatusCodeHandler and n_GetStatusCode let Java call back into a managed StatusCode
 * override.
 */
using System;
using Android.Runtime;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubException']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubException", DoNotGenerateAcw=true)]
	public class NotificationHubException : global::Java.Lang.Exception {
		/// <summary>
		/// FindClass fills this through its ref argument, so the Java class is looked up on first
		/// use and reused after that.
		/// </summary>
		internal static new IntPtr java_class_handle;

		protected NotificationHubException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/NotificationHubException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationHubException); }
		}

		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		/// <summary>
		/// Java calls this for getStatusCode. It finds the managed wrapper for the Java object
		/// without taking ownership of the reference, and returns that wrapper's StatusCode.
		/// </summary>
		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::WindowsAzure.Messaging.NotificationHubException __this = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.NotificationHubException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StatusCode;
		}
#pragma warning restore 0169

		static IntPtr id_getStatusCode;
		public virtual unsafe int StatusCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubException']/method[@name='getStatusCode' and count(parameter)=0]"
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				if (id_getStatusCode == IntPtr.Zero)
					id_getStatusCode = JNIEnv.GetMethodID (class_ref, "getStatusCode", "()I");
				try {
					// The exact type uses normal virtual dispatch. A managed subclass instead gets
					// a nonvirtual call on this Java class, so a subclass override that reads
					// base.StatusCode reaches the Java code rather than looping back into itself.
					if (GetType () == ThresholdType)
					  return JNIEnv.CallIntMethod (Handle, id_getStatusCode);
					else
					  return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatusCode", "()I"));
				} finally {
				}
			}
		}

	}
}
