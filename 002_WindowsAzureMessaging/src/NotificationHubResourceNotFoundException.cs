/*
 * Wraps a Java subclass of NotificationHubException so managed code can catch it by its own type.
 * It adds no members, so StatusCode and the class lookup are inherited.
 */
using System;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='NotificationHubResourceNotFoundException']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/NotificationHubResourceNotFoundException", DoNotGenerateAcw=true)]
	public class NotificationHubResourceNotFoundException : global::WindowsAzure.Messaging.NotificationHubException {

		/// <summary>
		/// ThresholdType stays NotificationHubException, so GetType() differs from it here.
		/// StatusCode therefore takes its nonvirtual branch.
		/// </summary>
		protected NotificationHubResourceNotFoundException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
