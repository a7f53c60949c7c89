/*
 * Wraps a Java factory object that builds native and template registration objects and reports
 * registration-related strings. Instance reads the static Java getInstance result and hands back a
 * managed wrapper, and every other member needs that wrapper's Handle. Each member looks up its
 * JNI method ID once, caches it in a static field, and reuses it afterwards. String arguments
 * become temporary Java strings that are deleted after the call. Object results are wrapped, with
 * the wrapper taking over the returned local reference.
 */
using System;
using Android.Runtime;

namespace WindowsAzure.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']"
	[global::Android.Runtime.Register ("com/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory", DoNotGenerateAcw=true)]
	public sealed class PnsSpecificRegistrationFactory : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Internal, so managed code reaches this class only through Instance or other wrappers
		/// built from an existing Java reference.
		/// </summary>
		internal PnsSpecificRegistrationFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used as the class for JNI lookups. The class is sealed, so no managed subclass can make
		/// the receiver's type differ from ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PnsSpecificRegistrationFactory); }
		}

		static IntPtr id_getAPIOrigin;
		public string APIOrigin {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='getAPIOrigin' and count(parameter)=0]"
			[Register ("getAPIOrigin", "()Ljava/lang/String;", "GetGetAPIOriginHandler")]
			get {
				// A zero ID means the method has not been resolved yet. After the first lookup,
				// every later read skips GetMethodID.
				if (id_getAPIOrigin == IntPtr.Zero)
					id_getAPIOrigin = JNIEnv.GetMethodID (class_ref, "getAPIOrigin", "()Ljava/lang/String;");
				// TransferLocalRef tells GetString to release the local reference returned by the
				// call once it has copied the Java string into a managed one.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAPIOrigin), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='getInstance' and count(parameter)=0]"
		public static global::WindowsAzure.Messaging.PnsSpecificRegistrationFactory Instance {
			[Register ("getInstance", "()Lcom/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory;", "GetGetInstanceHandler")]
			get {
				// GetStaticMethodID is used because getInstance belongs to the class, not an
				// object. The lookup goes through class_ref and needs no Handle.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/microsoft/windowsazure/messaging/PnsSpecificRegistrationFactory;");
				// No value is cached on the managed side. Each read calls getInstance again and
				// wraps the returned reference.
				return global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.PnsSpecificRegistrationFactory> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getPNSHandleFieldName;
		public string PNSHandleFieldName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='getPNSHandleFieldName' and count(parameter)=0]"
			[Register ("getPNSHandleFieldName", "()Ljava/lang/String;", "GetGetPNSHandleFieldNameHandler")]
			get {
				if (id_getPNSHandleFieldName == IntPtr.Zero)
					id_getPNSHandleFieldName = JNIEnv.GetMethodID (class_ref, "getPNSHandleFieldName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPNSHandleFieldName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_createNativeRegistration_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='createNativeRegistration' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createNativeRegistration", "(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;", "")]
		public unsafe global::WindowsAzure.Messaging.Registration CreateNativeRegistration (string p0)
		{
			if (id_createNativeRegistration_Ljava_lang_String_ == IntPtr.Zero)
				id_createNativeRegistration_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createNativeRegistration", "(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/Registration;");
			// The managed string is copied into a new Java string local reference so it can be
			// passed as the JValue argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// GetObject wraps the returned Registration and takes ownership of its local
			// reference, so that reference is not deleted here.
			global::WindowsAzure.Messaging.Registration __ret = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.Registration> (JNIEnv.CallObjectMethod  (Handle, id_createNativeRegistration_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The Java call has finished with the argument, so its local reference is freed now
			// instead of piling up until control returns to Java.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_createTemplateRegistration_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='createTemplateRegistration' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("createTemplateRegistration", "(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;", "")]
		public unsafe global::WindowsAzure.Messaging.TemplateRegistration CreateTemplateRegistration (string p0)
		{
			if (id_createTemplateRegistration_Ljava_lang_String_ == IntPtr.Zero)
				id_createTemplateRegistration_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createTemplateRegistration", "(Ljava/lang/String;)Lcom/microsoft/windowsazure/messaging/TemplateRegistration;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same pattern as CreateNativeRegistration, but the result is wrapped as a
			// TemplateRegistration to match the Java return type in the signature.
			global::WindowsAzure.Messaging.TemplateRegistration __ret = global::Java.Lang.Object.GetObject<global::WindowsAzure.Messaging.TemplateRegistration> (JNIEnv.CallObjectMethod  (Handle, id_createTemplateRegistration_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_isTemplateRegistration_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='isTemplateRegistration' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isTemplateRegistration", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsTemplateRegistration (string p0)
		{
			if (id_isTemplateRegistration_Ljava_lang_String_ == IntPtr.Zero)
				id_isTemplateRegistration_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isTemplateRegistration", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A boolean result carries no Java reference, so the argument string is the only
			// reference to release.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_isTemplateRegistration_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_setRegistrationType_Lcom_microsoft_windowsazure_messaging_Registration_RegistrationType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.microsoft.windowsazure.messaging']/class[@name='PnsSpecificRegistrationFactory']/method[@name='setRegistrationType' and count(parameter)=1 and parameter[1][@type='com.microsoft.windowsazure.messaging.Registration.RegistrationType']]"
		[Register ("setRegistrationType", "(Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;)V", "")]
		public unsafe void SetRegistrationType (global::WindowsAzure.Messaging.Registration.RegistrationType p0)
		{
			if (id_setRegistrationType_Lcom_microsoft_windowsazure_messaging_Registration_RegistrationType_ == IntPtr.Zero)
				id_setRegistrationType_Lcom_microsoft_windowsazure_messaging_Registration_RegistrationType_ = JNIEnv.GetMethodID (class_ref, "setRegistrationType", "(Lcom/microsoft/windowsazure/messaging/Registration$RegistrationType;)V");
			// The enum value is itself a Java object wrapper. Casting it to IJavaObject lets
			// JValue pass its JNI handle, and the void call returns nothing to convert.
			JNIEnv.CallVoidMethod  (Handle, id_setRegistrationType_Lcom_microsoft_windowsazure_messaging_Registration_RegistrationType_, new JValue ((IJavaObject) p0));
		}

	}
}
