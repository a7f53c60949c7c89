/*
 * Wraps another Java subclass of NotificationHubException. It declares only the reference-taking
 * constructor, so status code access and JNI class lookup come from the base wrapper.
 */
using System;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubUnauthorizedException']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubUnauthorizedException", DoNotGenerateAcw=true)]
	public class NotificationHubUnauthorizedException : global::WindowsAzure.Messaging.NotificationHubException {

		protected NotificationHubUnauthorizedException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
